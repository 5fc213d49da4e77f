/*
 * Shows a purchase popup for one gem-priced package and starts billing when the player confirms.
 * SetPackage maps a product id from Shared to a PackageType and fills the headline, image, notice
 * and matching info block, then UpdateInfo shows only that block. Buy turns the stored package and
 * product into a numeric purchase mode for GoogleBilling. Back and Buy only set a flag, and the
 * GameObject is destroyed in the next Update, so the popup closes a frame later.
 */
using UnityEngine;

public class UIInterfaceFactoryPackage : MonoBehaviour
{
	public UISprite mainImage;
	public UILabel headline;
	public UILabel notice;
	
	/// <summary>
	/// Info block for the starter kit. Set fixes the gold, gem, oil and oil-max figures, and only
	/// the price comes from the caller.
	/// </summary>
	[System.Serializable]
	public class StarterKitInfo
	{
		public UIWidget widget;
		public UILabel tank;
		public UILabel gold;
		public UILabel gem;
		public UILabel oil;
		public UILabel addOilMax;
		public UILabel price;
		public void Set(float price)
		{
			tank.text = StringTable.instance.GetString("panzer1b3t");
			gold.text = "30000";
			gem.text = "300";
			oil.text = "50";
			// The localized "starterkitOilMax" template gets 10 as its argument. TankPackageInfo
			// reuses the same template with its own limit.
			addOilMax.text = string.Format(StringTable.instance.GetString("starterkitOilMax"), 10);
			// "this." is needed because the parameter price hides the label field of the same
			// name. The float goes into the "gemPrice" template without its own format, so the
			// template decides how many decimals show.
			this.price.text = string.Format(StringTable.instance.GetString("gemPrice"), price);
		}
	}
	public StarterKitInfo starterKit;
	
	[System.Serializable]
	public class MaxOil10Info
	{
		public UIWidget widget;
		public UILabel info;
		public UILabel price;
		public void Set(float price)
		{
			info.text = StringTable.instance.GetString("oilmax10Info");
			this.price.text = string.Format(StringTable.instance.GetString("gemPrice"), price);
		}
	}
	public MaxOil10Info maxOil10;
	
	[System.Serializable]
	public class PremiumServiceInfo
	{
		public UIWidget widget;
		public UILabel info;
		public UILabel price;
		public void Set(float price)
		{
			info.text = StringTable.instance.GetString("premiumserviceInfo");
			this.price.text = string.Format(StringTable.instance.GetString("gemPrice"), price);
		}
	}
	public PremiumServiceInfo pService;
	
	/// <summary>
	/// Shared info block for every tank package. Unlike StarterKitInfo, every figure is passed in,
	/// so one widget serves all tank products.
	/// </summary>
	[System.Serializable]
	public class TankPackageInfo
	{
		public UIWidget widget;
		public UILabel tank;
		public UILabel gold;
		public UILabel gem;
		public UILabel oil;
		public UILabel addOilMax;
		public UILabel price;
		public void Set(float price, string tank, int gold, int gem, int oil, int addOilLimit)
		{
			this.tank.text = tank;
			this.gold.text = gold.ToString();
			this.gem.text = gem.ToString();
			this.oil.text = oil.ToString();
			addOilMax.text = string.Format(StringTable.instance.GetString("starterkitOilMax"), addOilLimit);
			this.price.text = string.Format(StringTable.instance.GetString("gemPrice"), price);
		}
	}
	public TankPackageInfo tankPackage;	
	
	/// <summary>
	/// Only chooses which info block is visible. Products of the TANK kind are told apart later by
	/// the product id.
	/// </summary>
	enum PackageType
	{
		NONE,
			START_KIT,
			MAX_OIL_10,
			PREMIUM_SERVICE,
			TANK,
	}
	/// <summary>
	/// Defaults to NONE, which hides every info block until SetPackage picks a known product.
	/// </summary>
	PackageType package;
	/// <summary>
	/// Stays -1 until SetPackage runs; Buy reads a negative value as nothing chosen.
	/// </summary>
	int product = -1;
	
	/// <summary>
	/// Set by Inactive and read in Update, which defers Destroy to the next frame.
	/// </summary>
	bool isInactive = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (isInactive)
			Destroy(gameObject);		
	}
	
	public void Back()
	{
		Inactive();
	}				
	
	/// <summary>
	/// An id that matches no branch leaves package unchanged (NONE on a fresh popup) and the labels
	/// as they were, but product is still stored. UpdateInfo then hides all the info blocks.
	/// </summary>
	public void SetPackage(int product)
	{
		this.product = product;
		if (product == Shared.PACKAGE_STARTER_KIT)
		{
			this.package = PackageType.START_KIT;
			headline.text = StringTable.instance.GetString("buyStarterkit");
			mainImage.spriteName = "in_startkit";
			notice.text = StringTable.instance.GetString("starterkitNotice");
			starterKit.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_STARTER_KIT).value);
		}			
		else 
			if (product == Shared.PACKAGE_OIL_MAX_10)
		{
			this.package = PackageType.MAX_OIL_10;
			headline.text = StringTable.instance.GetString("buyOilmax10");
			mainImage.spriteName = "in_oil10";
			notice.text = StringTable.instance.GetString("starterkitNotice");							
			maxOil10.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_OIL_MAX_10).value);
		}
		else if (product == Shared.PACKAGE_PREMIUM_SERVICE)
		{
			this.package = PackageType.PREMIUM_SERVICE;
			headline.text = StringTable.instance.GetString("buyPremiumservice");
			mainImage.spriteName = "in_30day";
			notice.text = string.Empty;
			pService.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_PREMIUM_SERVICE).value);
		}
		else if (product == Shared.PACKAGE_TANK_E100)
		{
			this.package = PackageType.TANK;
			headline.text = string.Format(StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString("e100"));
			mainImage.spriteName = "in_package_e100";
			notice.text = string.Empty;
			// Arguments run price, tank name, gold, gem, oil and oil-max increase, so this product
			// shows 200000, 2000, 2000 and 10.
			tankPackage.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_TANK_E100).value
				                , StringTable.instance.GetString("e100"), 200000, 2000, 2000, 10);						
		}
		else if (product == Shared.PACKAGE_TANK_TIGER_007)
		{
			this.package = PackageType.TANK;
			headline.text = string.Format(StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString("panzer6_1_007"));
			mainImage.spriteName = "in_package_tiger007";
			tankPackage.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_TANK_TIGER_007).value
				                , StringTable.instance.GetString("panzer6_1_007"), 150000, 1500, 300, 10);
			notice.text = string.Empty;
		}	
		else if (product == Shared.PACKAGE_TANK_CHIRI)
		{
			package = PackageType.TANK;
			headline.text = string.Format(StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString("type5"));
			notice.text = string.Empty;
			mainImage.spriteName = "in_package_type5";
			tankPackage.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_TANK_CHIRI).value, StringTable.instance.GetString("type5"), 60000, 600, 600, 10);
		}
		else if (product == Shared.PACKAGE_TANK_LEOPARD)
		{
			package = PackageType.TANK;
			headline.text = string.Format(StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString("leopard"));
			notice.text = string.Empty;
			mainImage.spriteName = "in_package_leopard";
			tankPackage.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_TANK_LEOPARD).value, StringTable.instance.GetString("leopard"), 30000, 300, 300, 10);
		}
		else if (product == Shared.PACKAGE_TANK_M4A3E8_KOREA)
		{
			package = PackageType.TANK;
			headline.text = string.Format(StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString("m4a3e8_korea"));
			notice.text = string.Empty;
			mainImage.spriteName = "in_package_m4a3e8_korea";
			tankPackage.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_TANK_CHIRI).value, StringTable.instance.GetString("m4a3e8_korea"), 60000, 600, 600, 10);
		}
		else if (product == Shared.PACKAGE_TANK_T26E4)
		{
			package = PackageType.TANK;
			headline.text = string.Format(StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString("t26e4"));
			notice.text = string.Empty;
			mainImage.spriteName = "in_package_t26e4";
			tankPackage.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_TANK_T26E4).value, StringTable.instance.GetString("t26e4"), 150000, 1500, 3000, 10);
		}
		else if (product == Shared.PACKAGE_TANK_T34US)
		{
			package = PackageType.TANK;
			headline.text = string.Format(StringTable.instance.GetString("buyTankPackage"), StringTable.instance.GetString("t34us"));
			notice.text = string.Empty;
			mainImage.spriteName = "in_package_t34us";
			tankPackage.Set(GemPriceTable.instance.GetItem(Shared.PACKAGE_TANK_T34US).value, StringTable.instance.GetString("t34us"), 180000, 1800, 1800, 10);
		}
		
		UpdateInfo();
	}
	
	/// <summary>
	/// Each widget is compared against a different enum value, so a known package shows exactly one
	/// block and NONE shows none.
	/// </summary>
	void UpdateInfo()
	{
		NGUITools.SetActive(starterKit.widget.gameObject, this.package == PackageType.START_KIT);
		NGUITools.SetActive(maxOil10.widget.gameObject, this.package == PackageType.MAX_OIL_10);
		NGUITools.SetActive(pService.widget.gameObject, this.package == PackageType.PREMIUM_SERVICE);
		NGUITools.SetActive(tankPackage.widget.gameObject, this.package == PackageType.TANK);		
	}
	
	public void Buy()
	{
		// With no product chosen it returns without closing the popup.
		if (product < 0)
		{
			return;
		}
		
		// buyMode stays 0 for an unknown package, which skips the purchase but still closes the
		// popup. Example: package TANK with product Shared.PACKAGE_TANK_LEOPARD gives buyMode 11.
		int buyMode = 0;
		if (this.package == PackageType.START_KIT)
		{
			buyMode = 5;
		}
		if (this.package == PackageType.MAX_OIL_10)
		{
			buyMode = 6;
		}
		if (this.package == PackageType.PREMIUM_SERVICE)
		{
			buyMode = 7;
		}
		if (this.package == PackageType.TANK)
		{
			if (product == Shared.PACKAGE_TANK_E100)
			{
				buyMode = 8;
			}
			if (product == Shared.PACKAGE_TANK_TIGER_007)
			{
				buyMode = 9;
			}
			if (product == Shared.PACKAGE_TANK_CHIRI)
			{
				buyMode = 10;
			}
			if (product == Shared.PACKAGE_TANK_LEOPARD)
			{
				buyMode = 11;
			}	
			if (product == Shared.PACKAGE_TANK_M4A3E8_KOREA)
			{
				buyMode = 12;
			}	
			if (product == Shared.PACKAGE_TANK_T26E4)
			{
				buyMode = 13;
			}	
			if (product == Shared.PACKAGE_TANK_T34US)
			{
				buyMode = 14;
			}						
		}
		
		if (buyMode > 0)
			GoogleBilling.Purchase(buyMode);
		
		Inactive();
	}		
	
	void Inactive()
	{
		this.isInactive = true;
	}												  
}
