// Defined.Status: a unit's combat stats; tables hold base values and per-part deltas that are summed with +.
namespace Defined
{
	[System.Serializable]
	public class Status
	{
		public int damage;
		public int armour;
		public int maxHP;
		public int durabilityHP;
		public float moveSpeed;
		public float rotateSpeed;
		public float turretSpeed;
		public float turretRange;
		public float elevationAngle;
		public float fireTime;
		public int cartridge;
		public float cartridgeFireTime;
		public int radarDistance;
		public int radioDistance;
		public int weight;

		/// <summary>
		/// MemberwiseClone is enough here because every field is a value type, so the copy shares
		/// nothing with the original.
		/// </summary>
		public Status Copy()
		{
			return (Status)MemberwiseClone();
		}

		/// <summary>
		/// Leaves both operands unchanged: it copies a and adds each field of b into the copy, so
		/// base values and part deltas can be chained. For example, a damage of 10 plus a damage of
		/// 3 gives 13 while a still holds 10. A null operand throws.
		/// </summary>
		public static Status operator +(Status a, Status b)
		{
			Status s = a.Copy();
			s.damage += b.damage;
			s.armour += b.armour;
			s.maxHP += b.maxHP;
			s.durabilityHP += b.durabilityHP;
			s.moveSpeed += b.moveSpeed;
			s.rotateSpeed += b.rotateSpeed;
			s.turretSpeed += b.turretSpeed;
			s.turretRange += b.turretRange;
			s.elevationAngle += b.elevationAngle;
			s.fireTime += b.fireTime;
			s.cartridge += b.cartridge;
			s.cartridgeFireTime += b.cartridgeFireTime;
			s.radarDistance += b.radarDistance;
			s.radioDistance += b.radioDistance;
			s.weight += b.weight;
			return s;
		}
	}
}
