/*
 * Holds the current region's Google Play product list and wraps the in-app billing calls in static
 * methods. The static constructor runs before the first use of any member. It turns on automatic
 * signature checks, starts billing with the key for the current location type, and then picks the
 * matching product array. Callers pass either a product ID or its position in that array, and the
 * index overloads convert through GetProductID. Both arrays list the same items in the same order,
 * so an index means the same item in every region, and the purchase listener relies on this.
 */
using UnityEngine;
using Defined;

public class GoogleBilling
{
    const string keyEvrenix = "YOUR_GOOGLE_PLAY_PUBLIC_KEY_1";
    const string keyFenrevio = "YOUR_GOOGLE_PLAY_PUBLIC_KEY_2";

    /// <summary>
    /// Set once by Initialize to one of the two arrays below. Positions 0 to 4 hold the gem packs
    /// and 5 to 14 hold the kits, premium and tank packages, matching the switch in the event
    /// listener.
    /// </summary>
    static string[] _products;

	static string[] _productsLationAmerica = {
		"com.evrenix.panzerace.gem.10",
		"com.evrenix.panzerace.gem.30",
		"com.evrenix.panzerace.gem.100",
		"com.evrenix.panzerace.gem.500",
		"com.evrenix.panzerace.gem.1000",
		"com.evrenix.panzerace.starterkit",
		"com.evrenix.panzerace.oilmax10",
		"com.evrenix.panzerace.premium",
        "com.evrenix.panzerace.e100",
        "com.evrenix.panzerace.tiger007",
        "com.evrenix.panzerace.chiri",
        "com.evrenix.panzerace.leopardkit",
        "com.evrenix.panzerace.m4a3e8kmc",
        "com.evrenix.panzerace.superpershing",
        "com.evrenix.panzerace.t34"
	};

    static string[] _productsAfricaFenrevio = {
        "com.fenrevio.panzerace.taiwan.gem.10",
        "com.fenrevio.panzerace.taiwan.gem.30",
        "com.fenrevio.panzerace.taiwan.gem.100",
        "com.fenrevio.panzerace.taiwan.gem.500",
        "com.fenrevio.panzerace.taiwan.gem.1000",
        "com.fenrevio.panzerace.taiwan.starterkit",
        "com.fenrevio.panzerace.taiwan.oilmax10",
        "com.fenrevio.panzerace.taiwan.premium",
        "com.fenrevio.panzerace.taiwan.e100",
        "com.fenrevio.panzerace.taiwan.tiger007",
        "com.fenrevio.panzerace.taiwan.chiri",
        "com.fenrevio.panzerace.taiwan.leopardkit",
        "com.fenrevio.panzerace.taiwan.m4a3e8kmc",
        "com.fenrevio.panzerace.taiwan.superpershing",
        "com.fenrevio.panzerace.taiwan.t34"
    };

    /// <summary>
    /// Runs once, before the first static call. Only the four listed location types get an init
    /// call; for any other type, billing is not started here and Initialize leaves _products unset.
    /// </summary>
    static GoogleBilling()
    {
		GoogleIAB.setAutoVerifySignatures(true);
        	
		if( Shared.currentLocationType == Defined.LoactionType.LATINO_AMERICA || Shared.currentLocationType == Defined.LoactionType.KOREA )
		{
			GoogleIAB.init(keyEvrenix);
		}
		else if( Shared.currentLocationType == Defined.LoactionType.AFRICA || Shared.currentLocationType == Defined.LoactionType.TAIPEI)
		{
			GoogleIAB.init(keyFenrevio);
		}
        Initialize();
    }

    // 아이템의 개수는 몇개인지를 초기화한다.
    // 지역별로 아이템의 ID string 값이 달라져서 이런식으로 진행
    private static void Initialize()
    {
		if( Shared.currentLocationType == Defined.LoactionType.LATINO_AMERICA || Shared.currentLocationType == Defined.LoactionType.KOREA )
		{
			_products = new string[6];
			_products = _productsLationAmerica;
		}
		else if( Shared.currentLocationType == Defined.LoactionType.AFRICA || Shared.currentLocationType == Defined.LoactionType.TAIPEI)
		{
			_products = _productsAfricaFenrevio;
		}
    }

//-------------------------------------------------------------------------------------
    // 스태틱 함수와 스태틱 변수만 보유한다.
    public GoogleBilling()
    {
    }

//-------------------------------------------------------------------------------------
    public static void QueryInvetory()
    {
        GoogleIAB.queryInventory(_products);
    }

    // productID 의 인덱스 번호를 리턴한다.
    public static int GetIndexID(string product)
    {
        // Linear search by exact string match. It returns -1 when the ID is not in the current
        // region's list, for example an ID taken from the other region's array.
        for( int i=0; i<_products.Length; i++)
        {
            if( _products[i] == product )
            {
                return i;
            }
        }

        return -1;
    }

    // 인덱스에 해당하는 productID 를 리턴한다.
    public static string GetProductID(int index)
    {
        // Returns null for any index outside 0 to Length-1, for example -1 or 15 with the 15-entry
        // lists.
        if (index < 0 || index > _products.Length - 1) return null;
        return _products[index];
    }

    // 아이템을 구매한다.
    public static void Purchase(string productID)
    {
        GoogleIAB.purchaseProduct(productID);
    }

    public static void Purchase(int index)
    {
        string productID = GetProductID(index);
        Purchase( productID );
    }

    /// <summary>
    /// Consuming lets the same product be bought again. Success arrives as
    /// consumePurchaseSucceededEvent, where the listener reports the order to the server.
    /// </summary>
    public static void Consume(string productID)
    {
        GoogleIAB.consumeProduct(productID);
    }

    public static void Consume(int index)
    {
        string productID = GetProductID(index);
        Debug.Log("product:" + productID);
        Consume(productID);
    }

}
