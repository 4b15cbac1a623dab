/*
 * Runs in-app purchasing for the game through the OpenIAB library and turns completed purchases
 * into rewards saved in PlayerPrefs. Start registers store product ids and initializes the
 * library. The public Purchase methods each start a checkout for one fixed product id and remember
 * that id in Pid. From then on, the library's static events drive everything, and they are
 * subscribed only while the component is enabled. A successful purchase writes gold, cash, car and
 * level flags according to Pid and then queries the inventory. The query result is stored and the
 * remembered product is consumed, while failed queries and consumes trigger another query.
 */
using UnityEngine;
using System.Collections.Generic;
using OnePF;
using UnityEngine.UI;
/// <summary>
/// The Purchase methods are public and take no arguments, which is the form Unity UI button click
/// events accept. Every result arrives later through the private event handlers below, not as a
/// return value.
/// </summary>
public class InappPurchases : MonoBehaviour {
	 /// <summary>
	 /// The one internal sku passed to every mapSku call in Start and the only id listed by query.
	 /// The Purchase methods do not use it and pass store product ids to purchaseProduct directly.
	 /// </summary>
	 private const string SKU = "sku";
	/// <summary>
	/// Optional status labels. The handlers write short codes to con, such as qs, qf, purchased,
	/// consumed and ntcnsmd. Each write first tests con with Unity's object truth check, which is
	/// false when it is unset or destroyed.
	/// </summary>
	private	Text dollars, con;
	/// <summary>
	/// Product id of the most recent checkout started in this session. purchaseSucceededEvent reads
	/// it to pick the reward, and queryInventorySucceededEvent passes it to Consume. It is null
	/// until a Purchase method runs, and each Purchase call overwrites it, even while an earlier
	/// checkout has not reported back.
	/// </summary>
	private string Pid;
	/// <summary>
	/// Store public key, set in the Inspector and placed in the init options under the Google store
	/// name. Start reads it, so it has to be filled in before the object starts.
	/// </summary>
	public string PublicKey;
	/// <summary>
	/// Latest non-null inventory from a successful query. A null result leaves the previous one in
	/// place, and Consume does nothing while this is still null.
	/// </summary>
	Inventory _inventory;

	/// <summary>
	/// Subscribes every handler to the library's static events. Pairing this with OnDisable keeps a
	/// disabled component from getting callbacks, and keeps repeated enabling from adding the same
	/// handler twice.
	/// </summary>
	private void OnEnable(){
		OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent+= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent+= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent+= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent+= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent+= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent+= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent+= consumePurchaseFailedEvent;
	}
	
	/// <summary>
	/// Removes exactly the handlers added in OnEnable. Any handler added there has to be removed
	/// here too, or the static event keeps calling into this component after it is disabled.
	/// </summary>
	private void OnDisable(){
		OpenIABEventManager.billingSupportedEvent-= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent-= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent-= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent-= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent-= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent-= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent-= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent-= consumePurchaseFailedEvent;
	}
	// Use this for initialization
	void Start () {
		
		// Each call maps the same internal SKU to one store product id, one call per product sold
		// below. The ids listed here match the ones the Purchase methods pass to purchaseProduct.
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"goldpack_1");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"goldpack_2");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"goldpack_3");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"goldpack_4");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"goldpack_5");
		
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"cashpack_1");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"cashpack_2");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"cashpack_3");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"cashpack_4");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"cashpack_5");
		
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"itempack_1");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"itempack_2");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"itempack_3");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"itempack_4");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"itempack_5");

		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"starter_mode");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"time_mode");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"hard_mode");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"hardcore_mode");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"mission_mode");
		
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"bundlepack_1");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"bundlepack_2");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"bundlepack_3");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"bundlepack_4");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"bundlepack_5");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE,"bundlepack_6");
		
		// Only the Google store is allowed and preferred, and the inventory is not checked during
		// setup. Purchases are verified with the public key, and store discovery tries the
		// installing store first, then the best fit. The timeouts are in milliseconds, so 20000 is
		// 20 seconds and 10000 is 10 seconds.
		var options = new Options {
			checkInventoryTimeoutMs 	= 20000,
			discoveryTimeoutMs			= 10000,
			checkInventory				= false,
			verifyMode					= OptionsVerifyMode.VERIFY_EVERYTHING,
			prefferedStoreNames			= new string[] {OpenIAB_Android.STORE_GOOGLE},
			availableStoreNames 		= new string[] {OpenIAB_Android.STORE_GOOGLE},
			storeKeys					= new Dictionary<string, string> ()
			{
				{OpenIAB_Android.STORE_GOOGLE, PublicKey}
			},
			storeSearchStrategy 		= SearchStrategy.INSTALLER_THEN_BEST_FIT
		};
		
		
		// The mapSku calls above come before this call, so the mappings are registered when the
		// library starts. The outcome arrives later through billingSupportedEvent or
		// billingNotSupportedEvent.
		OpenIAB.init(options);
		
		
	}

	void Update () {
	}
	


	//>>>>>PURCHASING
	public void PurchaseLP1(){
		// Level-pack purchases. Each method starts a checkout for one fixed product id with an
		// empty payload string, then stores that id in Pid so the success handler knows which
		// reward to grant.
		string sku= "starter_mode";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
		
	}
	public void PurchaseLP2(){
		
		string sku= "time_mode";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseLP3(){
		
		string sku= "hard_mode";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseLP4(){
		
		string sku= "hardcore_mode";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseLP5(){
		
		string sku= "mission_mode";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	
	
	
	/// <summary>
	/// Gold packs. For packs 1 to 5, the success handler adds 50, 75, 100, 150 or 200 to GOLD.
	/// </summary>
	public void PurchaseGP1(){
		string sku= "goldpack_1";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
		
	}
	public void PurchaseGP2(){
		
		string sku= "goldpack_2";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseGP3(){
		
		string sku= "goldpack_3";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseGP4(){
		
		string sku= "goldpack_4";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseGP5(){
		
		string sku= "goldpack_5";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}



	/// <summary>
	/// Cash packs. For packs 1 to 5, the success handler adds 5000, 10000, 15000, 20000 or 30000 to
	/// CASH.
	/// </summary>
	public void PurchaseCP1(){
		string sku= "cashpack_1";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
		
	}
	public void PurchaseCP2(){
		
		string sku= "cashpack_2";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseCP3(){
		
		string sku= "cashpack_3";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseCP4(){
		
		string sku= "cashpack_4";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseCP5(){
		
		string sku= "cashpack_5";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	




	/// <summary>
	/// Item packs 1 to 4. In the success handler they double GOLD, double CASH, set Life and set
	/// ADSUNLOCK, in that order.
	/// </summary>
	public void PurchaseIP1(){
		string sku= "itempack_1";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
		
	}
	
	public void PurchaseIP2(){
		
		string sku= "itempack_2";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseIP3(){
		
		string sku= "itempack_3";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseIP4(){
		
		string sku= "itempack_4";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}




	/// <summary>
	/// Bundle packs 1 to 6. In the success handler each grants its own mix of car flags, level
	/// flags, currency and ADSUNLOCK.
	/// </summary>
	public void PurchaseBP1(){
		string sku= "bundlepack_1";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
		
	}
	
	public void PurchaseBP2(){
		
		string sku= "bundlepack_2";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseBP3(){
		
		string sku= "bundlepack_3";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseBP4(){
		
		string sku= "bundlepack_4";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseBP5(){
		
		string sku= "bundlepack_5";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	public void PurchaseBP6(){
		
		string sku= "bundlepack_6";
		OpenIAB.purchaseProduct(sku,string.Empty);
		Pid=sku;
	}
	
	//>>>>>>>CONSUMING (This is must)
	public void Consume(string sku)
	{
		// If we already own this item, than it should be consumed before we can purchase it again
		
		if(_inventory != null && _inventory.HasPurchase(sku))
		{
	
			// Consuming the owned purchase lets the same product be bought again. The result comes
			// back through consumePurchaseSucceededEvent or consumePurchaseFailedEvent. Nothing
			// happens when no inventory has arrived yet or when the stored inventory does not hold
			// sku.
			OpenIAB.consumeProduct(_inventory.GetPurchase(sku));
		}
	}
	
	//>>>>>Billing Supported
	
	private void billingSupportedEvent() {
		// Only logs that initialization succeeded. No state is set, so the Purchase methods never
		// wait for this event.
		Debug.Log("billingSupportedEvent");
	}
	
	private void billingNotSupportedEvent(string error) {
		// Only logs the error. Nothing here blocks later Purchase calls or retries initialization.
		Debug.Log("billingNotSupportedEvent: "+error);
	}
	
	private void queryInventorySucceededEvent(Inventory inventory) {
		// This runs after the query that follows a purchase outcome or a failed consume, so it is
		// the handler that finishes each purchase.
		Debug.Log("queryInventorySucceededEvent: "+inventory);
			if(con){
				con.text="qs";
			}
			
		// A null inventory keeps the previously stored one, so Consume below still works from
		// older data in that case.
		if(inventory!=null){
			_inventory=inventory;
		}
		// Consumes the product from the last checkout, identified by Pid rather than by anything
		// in the inventory. Without this step the purchase stays owned in the stored inventory.
		Consume(Pid);
	}
	
	/// <summary>
	/// Logs the failure, shows qf, then queries again at once. Each failure leads to another query,
	/// so the chain stops only when a query succeeds or the component is disabled.
	/// </summary>
	private void queryInventoryFailedEvent(string error) {
		Debug.Log("queryInventoryFailedEvent: "+error);
	
		
			if(con){
				con.text="qf";
			}
		
		query();
	}
	
	/// <summary>
	/// The reward is chosen from Pid, and the purchase argument is only logged. The product ids are
	/// distinct, so at most one block below matches, and a Pid that matches none grants nothing
	/// before the query.
	/// </summary>
	private void purchaseSucceededEvent(Purchase purchase) {
		
		if(con){
			con.text="purchased";
		}
		
		Debug.Log("purchaseSucceededEvent: "+purchase);
		// Each addition reads the saved value and writes back the sum. PlayerPrefs.GetInt returns
		// 0 for a missing key, so a first goldpack_1 on a fresh install leaves GOLD at 0 + 50 =
		// 50.
		if(Pid=="goldpack_1"){
			PlayerPrefs.SetInt("GOLD",PlayerPrefs.GetInt("GOLD")+50);
		}
		if(Pid=="goldpack_2"){
			PlayerPrefs.SetInt("GOLD",PlayerPrefs.GetInt("GOLD")+75);
		}
		if(Pid=="goldpack_3"){
			PlayerPrefs.SetInt("GOLD",PlayerPrefs.GetInt("GOLD")+100);
		}
		if(Pid=="goldpack_4"){
			PlayerPrefs.SetInt("GOLD",PlayerPrefs.GetInt("GOLD")+150);
		}
		if(Pid=="goldpack_5"){
			PlayerPrefs.SetInt("GOLD",PlayerPrefs.GetInt("GOLD")+200);
		}

		// Cash packs work the same way. With CASH at 12000, cashpack_3 leaves it at 12000 + 15000
		// = 27000.
		if(Pid=="cashpack_1"){
			PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+5000);
		}
		if(Pid=="cashpack_2"){
			PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+10000);
		}
		if(Pid=="cashpack_3"){
			PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+15000);
		}
		if(Pid=="cashpack_4"){
			PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+20000);
		}
		if(Pid=="cashpack_5"){
			PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+30000);
		}
		
		
		//LevelPackk starter mode
		if(Pid=="starter_mode")
		{
			// Level packs set unlock flags to 1, so buying a pack again changes nothing that is
			// already set. starter_mode covers Level22 to Level40.
			PlayerPrefs.SetInt("Level22",1);
			PlayerPrefs.SetInt("Level23",1);
			PlayerPrefs.SetInt("Level24",1);
			PlayerPrefs.SetInt("Level25",1);
			PlayerPrefs.SetInt("Level26",1);
			PlayerPrefs.SetInt("Level27",1);
			PlayerPrefs.SetInt("Level28",1);
			PlayerPrefs.SetInt("Level29",1);
			PlayerPrefs.SetInt("Level30",1);
			PlayerPrefs.SetInt("Level31",1);
			PlayerPrefs.SetInt("Level32",1);
			PlayerPrefs.SetInt("Level33",1);
			PlayerPrefs.SetInt("Level34",1);
			PlayerPrefs.SetInt("Level35",1);
			PlayerPrefs.SetInt("Level36",1);
			PlayerPrefs.SetInt("Level37",1);
			PlayerPrefs.SetInt("Level38",1);
			PlayerPrefs.SetInt("Level39",1);
			PlayerPrefs.SetInt("Level40",1);
		}

		//LevelPackk Time mode
		if(Pid=="time_mode")
		{
			// time_mode covers Level41 to Level55.
			PlayerPrefs.SetInt("Level41",1);
			PlayerPrefs.SetInt("Level42",1);
			PlayerPrefs.SetInt("Level43",1);
			PlayerPrefs.SetInt("Level44",1);
			PlayerPrefs.SetInt("Level45",1);
			PlayerPrefs.SetInt("Level46",1);
			PlayerPrefs.SetInt("Level47",1);
			PlayerPrefs.SetInt("Level48",1);
			PlayerPrefs.SetInt("Level49",1);
			PlayerPrefs.SetInt("Level50",1);
			PlayerPrefs.SetInt("Level51",1);
			PlayerPrefs.SetInt("Level52",1);
			PlayerPrefs.SetInt("Level53",1);
			PlayerPrefs.SetInt("Level54",1);
			PlayerPrefs.SetInt("Level55",1);
		}



		//LevelPackk hard mode
		if(Pid=="hard_mode")
		{
			// hard_mode covers Level56 to Level70.
			PlayerPrefs.SetInt("Level56",1);
			PlayerPrefs.SetInt("Level57",1);
			PlayerPrefs.SetInt("Level58",1);
			PlayerPrefs.SetInt("Level59",1);
			PlayerPrefs.SetInt("Level60",1);
			PlayerPrefs.SetInt("Level61",1);
			PlayerPrefs.SetInt("Level62",1);
			PlayerPrefs.SetInt("Level63",1);
			PlayerPrefs.SetInt("Level64",1);
			PlayerPrefs.SetInt("Level65",1);
			PlayerPrefs.SetInt("Level66",1);
			PlayerPrefs.SetInt("Level67",1);
			PlayerPrefs.SetInt("Level68",1);
			PlayerPrefs.SetInt("Level69",1);
			PlayerPrefs.SetInt("Level70",1);
		}

		//LevelPackk hardcore mode
		if(Pid=="hardcore_mode")
		{
			// hardcore_mode covers Level71 to Level90.
			PlayerPrefs.SetInt("Level71",1);
			PlayerPrefs.SetInt("Level72",1);
			PlayerPrefs.SetInt("Level73",1);
			PlayerPrefs.SetInt("Level74",1);
			PlayerPrefs.SetInt("Level75",1);
			PlayerPrefs.SetInt("Level76",1);
			PlayerPrefs.SetInt("Level77",1);
			PlayerPrefs.SetInt("Level78",1);
			PlayerPrefs.SetInt("Level79",1);
			PlayerPrefs.SetInt("Level80",1);
			PlayerPrefs.SetInt("Level81",1);
			PlayerPrefs.SetInt("Level82",1);
			PlayerPrefs.SetInt("Level83",1);
			PlayerPrefs.SetInt("Level84",1);
			PlayerPrefs.SetInt("Level85",1);
			PlayerPrefs.SetInt("Level86",1);
			PlayerPrefs.SetInt("Level87",1);
			PlayerPrefs.SetInt("Level88",1);
			PlayerPrefs.SetInt("Level89",1);
			PlayerPrefs.SetInt("Level90",1);
		}

		//LevelPackk mission mode
		if(Pid=="mission_mode")
		{
			// mission_mode sets Level22 through Level90, which is every flag written by the four
			// level packs above.
			PlayerPrefs.SetInt("Level22",1);
			PlayerPrefs.SetInt("Level23",1);
			PlayerPrefs.SetInt("Level24",1);
			PlayerPrefs.SetInt("Level25",1);
			PlayerPrefs.SetInt("Level26",1);
			PlayerPrefs.SetInt("Level27",1);
			PlayerPrefs.SetInt("Level28",1);
			PlayerPrefs.SetInt("Level29",1);
			PlayerPrefs.SetInt("Level30",1);
			PlayerPrefs.SetInt("Level31",1);
			PlayerPrefs.SetInt("Level32",1);
			PlayerPrefs.SetInt("Level33",1);
			PlayerPrefs.SetInt("Level34",1);
			PlayerPrefs.SetInt("Level35",1);
			PlayerPrefs.SetInt("Level36",1);
			PlayerPrefs.SetInt("Level37",1);
			PlayerPrefs.SetInt("Level38",1);
			PlayerPrefs.SetInt("Level39",1);
			PlayerPrefs.SetInt("Level40",1);
			PlayerPrefs.SetInt("Level41",1);
			PlayerPrefs.SetInt("Level42",1);
			PlayerPrefs.SetInt("Level43",1);
			PlayerPrefs.SetInt("Level44",1);
			PlayerPrefs.SetInt("Level45",1);
			PlayerPrefs.SetInt("Level46",1);
			PlayerPrefs.SetInt("Level47",1);
			PlayerPrefs.SetInt("Level48",1);
			PlayerPrefs.SetInt("Level49",1);
			PlayerPrefs.SetInt("Level50",1);
			PlayerPrefs.SetInt("Level51",1);
			PlayerPrefs.SetInt("Level52",1);
			PlayerPrefs.SetInt("Level53",1);
			PlayerPrefs.SetInt("Level54",1);
			PlayerPrefs.SetInt("Level55",1);
			PlayerPrefs.SetInt("Level56",1);
			PlayerPrefs.SetInt("Level57",1);
			PlayerPrefs.SetInt("Level58",1);
			PlayerPrefs.SetInt("Level59",1);
			PlayerPrefs.SetInt("Level60",1);
			PlayerPrefs.SetInt("Level61",1);
			PlayerPrefs.SetInt("Level62",1);
			PlayerPrefs.SetInt("Level63",1);
			PlayerPrefs.SetInt("Level64",1);
			PlayerPrefs.SetInt("Level65",1);
			PlayerPrefs.SetInt("Level66",1);
			PlayerPrefs.SetInt("Level67",1);
			PlayerPrefs.SetInt("Level68",1);
			PlayerPrefs.SetInt("Level69",1);
			PlayerPrefs.SetInt("Level70",1);
			PlayerPrefs.SetInt("Level71",1);
			PlayerPrefs.SetInt("Level72",1);
			PlayerPrefs.SetInt("Level73",1);
			PlayerPrefs.SetInt("Level74",1);
			PlayerPrefs.SetInt("Level75",1);
			PlayerPrefs.SetInt("Level76",1);
			PlayerPrefs.SetInt("Level77",1);
			PlayerPrefs.SetInt("Level78",1);
			PlayerPrefs.SetInt("Level79",1);
			PlayerPrefs.SetInt("Level80",1);
			PlayerPrefs.SetInt("Level81",1);
			PlayerPrefs.SetInt("Level82",1);
			PlayerPrefs.SetInt("Level83",1);
			PlayerPrefs.SetInt("Level84",1);
			PlayerPrefs.SetInt("Level85",1);
			PlayerPrefs.SetInt("Level86",1);
			PlayerPrefs.SetInt("Level87",1);
			PlayerPrefs.SetInt("Level88",1);
			PlayerPrefs.SetInt("Level89",1);
			PlayerPrefs.SetInt("Level90",1);
		}

		
		// Item packs
		
		if(Pid=="itempack_1"){
			// Doubles the current GOLD, so 120 becomes 240. With GOLD at 0 or unset, it stays 0.
			PlayerPrefs.SetInt("GOLD",PlayerPrefs.GetInt("GOLD")*2);
		}
		if(Pid=="itempack_2"){
			// Doubles CASH the same way, so 5000 becomes 10000.
			PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")*2);
		}
		if(Pid=="itempack_3"){
			// Sets Life to 1 instead of adding to it, so repeated purchases leave it at 1.
			PlayerPrefs.SetInt("Life",1);
		}
		if(Pid=="itempack_4"){
			// ADSUNLOCK is a flag set to 1. bundlepack_1, bundlepack_2 and bundlepack_5 also set
			// it.
			PlayerPrefs.SetInt("ADSUNLOCK",1);
		}
		
		
		
		
		
		//CarPack
		if(Pid=="bundlepack_1"){
			// bundlepack_1 sets CAR4 and ADSUNLOCK, and adds the same amounts as goldpack_1 and
			// cashpack_1. With GOLD 30 and CASH 100, it leaves 80 and 5100.
			PlayerPrefs.SetInt("CAR4",1);
			PlayerPrefs.SetInt("GOLD",PlayerPrefs.GetInt("GOLD")+50);
			PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+5000);
			PlayerPrefs.SetInt("ADSUNLOCK",1);
		}
		if(Pid=="bundlepack_2"){
			// bundlepack_2 sets CAR5, CAR6 and ADSUNLOCK, plus level flags Level02 to Level20.
			PlayerPrefs.SetInt("CAR5",1);
			PlayerPrefs.SetInt("CAR6",1);
			PlayerPrefs.SetInt("ADSUNLOCK",1);
			PlayerPrefs.SetInt("Level02",1);
			PlayerPrefs.SetInt("Level03",1);
			PlayerPrefs.SetInt("Level04",1);
			PlayerPrefs.SetInt("Level05",1);
			PlayerPrefs.SetInt("Level06",1);
			PlayerPrefs.SetInt("Level07",1);
			PlayerPrefs.SetInt("Level08",1);
			PlayerPrefs.SetInt("Level09",1);
			PlayerPrefs.SetInt("Level10",1);
			PlayerPrefs.SetInt("Level11",1);
			PlayerPrefs.SetInt("Level12",1);
			PlayerPrefs.SetInt("Level13",1);
			PlayerPrefs.SetInt("Level14",1);
			PlayerPrefs.SetInt("Level15",1);
			PlayerPrefs.SetInt("Level16",1);
			PlayerPrefs.SetInt("Level17",1);
			PlayerPrefs.SetInt("Level18",1);
			PlayerPrefs.SetInt("Level19",1);
			PlayerPrefs.SetInt("Level20",1);

		}
		if(Pid=="bundlepack_3"){
			// bundlepack_3 sets car flags CAR2 to CAR13 and nothing else.
			PlayerPrefs.SetInt("CAR2",1);
			PlayerPrefs.SetInt("CAR3",1);
			PlayerPrefs.SetInt("CAR4",1);
			PlayerPrefs.SetInt("CAR5",1);
			PlayerPrefs.SetInt("CAR6",1);
			PlayerPrefs.SetInt("CAR7",1);
			PlayerPrefs.SetInt("CAR8",1);
			PlayerPrefs.SetInt("CAR9",1);
			PlayerPrefs.SetInt("CAR10",1);
			PlayerPrefs.SetInt("CAR11",1);
			PlayerPrefs.SetInt("CAR12",1);
			PlayerPrefs.SetInt("CAR13",1);
		}
		if(Pid=="bundlepack_4"){
			// bundlepack_4 sets Level02 to Level20 and Level22 to Level90, with no cars or
			// currency.
			PlayerPrefs.SetInt("Level02",1);
			PlayerPrefs.SetInt("Level03",1);
			PlayerPrefs.SetInt("Level04",1);
			PlayerPrefs.SetInt("Level05",1);
			PlayerPrefs.SetInt("Level06",1);
			PlayerPrefs.SetInt("Level07",1);
			PlayerPrefs.SetInt("Level08",1);
			PlayerPrefs.SetInt("Level09",1);
			PlayerPrefs.SetInt("Level10",1);
			PlayerPrefs.SetInt("Level11",1);
			PlayerPrefs.SetInt("Level12",1);
			PlayerPrefs.SetInt("Level13",1);
			PlayerPrefs.SetInt("Level14",1);
			PlayerPrefs.SetInt("Level15",1);
			PlayerPrefs.SetInt("Level16",1);
			PlayerPrefs.SetInt("Level17",1);
			PlayerPrefs.SetInt("Level18",1);
			PlayerPrefs.SetInt("Level19",1);
			PlayerPrefs.SetInt("Level20",1);

			PlayerPrefs.SetInt("Level22",1);
			PlayerPrefs.SetInt("Level23",1);
			PlayerPrefs.SetInt("Level24",1);
			PlayerPrefs.SetInt("Level25",1);
			PlayerPrefs.SetInt("Level26",1);
			PlayerPrefs.SetInt("Level27",1);
			PlayerPrefs.SetInt("Level28",1);
			PlayerPrefs.SetInt("Level29",1);
			PlayerPrefs.SetInt("Level30",1);
			PlayerPrefs.SetInt("Level31",1);
			PlayerPrefs.SetInt("Level32",1);
			PlayerPrefs.SetInt("Level33",1);
			PlayerPrefs.SetInt("Level34",1);
			PlayerPrefs.SetInt("Level35",1);
			PlayerPrefs.SetInt("Level36",1);
			PlayerPrefs.SetInt("Level37",1);
			PlayerPrefs.SetInt("Level38",1);
			PlayerPrefs.SetInt("Level39",1);
			PlayerPrefs.SetInt("Level40",1);
			PlayerPrefs.SetInt("Level41",1);
			PlayerPrefs.SetInt("Level42",1);
			PlayerPrefs.SetInt("Level43",1);
			PlayerPrefs.SetInt("Level44",1);
			PlayerPrefs.SetInt("Level45",1);
			PlayerPrefs.SetInt("Level46",1);
			PlayerPrefs.SetInt("Level47",1);
			PlayerPrefs.SetInt("Level48",1);
			PlayerPrefs.SetInt("Level49",1);
			PlayerPrefs.SetInt("Level50",1);
			PlayerPrefs.SetInt("Level51",1);
			PlayerPrefs.SetInt("Level52",1);
			PlayerPrefs.SetInt("Level53",1);
			PlayerPrefs.SetInt("Level54",1);
			PlayerPrefs.SetInt("Level55",1);
			PlayerPrefs.SetInt("Level56",1);
			PlayerPrefs.SetInt("Level57",1);
			PlayerPrefs.SetInt("Level58",1);
			PlayerPrefs.SetInt("Level59",1);
			PlayerPrefs.SetInt("Level60",1);
			PlayerPrefs.SetInt("Level61",1);
			PlayerPrefs.SetInt("Level62",1);
			PlayerPrefs.SetInt("Level63",1);
			PlayerPrefs.SetInt("Level64",1);
			PlayerPrefs.SetInt("Level65",1);
			PlayerPrefs.SetInt("Level66",1);
			PlayerPrefs.SetInt("Level67",1);
			PlayerPrefs.SetInt("Level68",1);
			PlayerPrefs.SetInt("Level69",1);
			PlayerPrefs.SetInt("Level70",1);
			PlayerPrefs.SetInt("Level71",1);
			PlayerPrefs.SetInt("Level72",1);
			PlayerPrefs.SetInt("Level73",1);
			PlayerPrefs.SetInt("Level74",1);
			PlayerPrefs.SetInt("Level75",1);
			PlayerPrefs.SetInt("Level76",1);
			PlayerPrefs.SetInt("Level77",1);
			PlayerPrefs.SetInt("Level78",1);
			PlayerPrefs.SetInt("Level79",1);
			PlayerPrefs.SetInt("Level80",1);
			PlayerPrefs.SetInt("Level81",1);
			PlayerPrefs.SetInt("Level82",1);
			PlayerPrefs.SetInt("Level83",1);
			PlayerPrefs.SetInt("Level84",1);
			PlayerPrefs.SetInt("Level85",1);
			PlayerPrefs.SetInt("Level86",1);
			PlayerPrefs.SetInt("Level87",1);
			PlayerPrefs.SetInt("Level88",1);
			PlayerPrefs.SetInt("Level89",1);
			PlayerPrefs.SetInt("Level90",1);

		}
		if(Pid=="bundlepack_5"){
			// bundlepack_5 sets the same levels as bundlepack_4 and the same cars as bundlepack_3,
			// then adds currency and ADSUNLOCK.
			PlayerPrefs.SetInt("Level02",1);
			PlayerPrefs.SetInt("Level03",1);
			PlayerPrefs.SetInt("Level04",1);
			PlayerPrefs.SetInt("Level05",1);
			PlayerPrefs.SetInt("Level06",1);
			PlayerPrefs.SetInt("Level07",1);
			PlayerPrefs.SetInt("Level08",1);
			PlayerPrefs.SetInt("Level09",1);
			PlayerPrefs.SetInt("Level10",1);
			PlayerPrefs.SetInt("Level11",1);
			PlayerPrefs.SetInt("Level12",1);
			PlayerPrefs.SetInt("Level13",1);
			PlayerPrefs.SetInt("Level14",1);
			PlayerPrefs.SetInt("Level15",1);
			PlayerPrefs.SetInt("Level16",1);
			PlayerPrefs.SetInt("Level17",1);
			PlayerPrefs.SetInt("Level18",1);
			PlayerPrefs.SetInt("Level19",1);
			PlayerPrefs.SetInt("Level20",1);
			
			PlayerPrefs.SetInt("Level22",1);
			PlayerPrefs.SetInt("Level23",1);
			PlayerPrefs.SetInt("Level24",1);
			PlayerPrefs.SetInt("Level25",1);
			PlayerPrefs.SetInt("Level26",1);
			PlayerPrefs.SetInt("Level27",1);
			PlayerPrefs.SetInt("Level28",1);
			PlayerPrefs.SetInt("Level29",1);
			PlayerPrefs.SetInt("Level30",1);
			PlayerPrefs.SetInt("Level31",1);
			PlayerPrefs.SetInt("Level32",1);
			PlayerPrefs.SetInt("Level33",1);
			PlayerPrefs.SetInt("Level34",1);
			PlayerPrefs.SetInt("Level35",1);
			PlayerPrefs.SetInt("Level36",1);
			PlayerPrefs.SetInt("Level37",1);
			PlayerPrefs.SetInt("Level38",1);
			PlayerPrefs.SetInt("Level39",1);
			PlayerPrefs.SetInt("Level40",1);
			PlayerPrefs.SetInt("Level41",1);
			PlayerPrefs.SetInt("Level42",1);
			PlayerPrefs.SetInt("Level43",1);
			PlayerPrefs.SetInt("Level44",1);
			PlayerPrefs.SetInt("Level45",1);
			PlayerPrefs.SetInt("Level46",1);
			PlayerPrefs.SetInt("Level47",1);
			PlayerPrefs.SetInt("Level48",1);
			PlayerPrefs.SetInt("Level49",1);
			PlayerPrefs.SetInt("Level50",1);
			PlayerPrefs.SetInt("Level51",1);
			PlayerPrefs.SetInt("Level52",1);
			PlayerPrefs.SetInt("Level53",1);
			PlayerPrefs.SetInt("Level54",1);
			PlayerPrefs.SetInt("Level55",1);
			PlayerPrefs.SetInt("Level56",1);
			PlayerPrefs.SetInt("Level57",1);
			PlayerPrefs.SetInt("Level58",1);
			PlayerPrefs.SetInt("Level59",1);
			PlayerPrefs.SetInt("Level60",1);
			PlayerPrefs.SetInt("Level61",1);
			PlayerPrefs.SetInt("Level62",1);
			PlayerPrefs.SetInt("Level63",1);
			PlayerPrefs.SetInt("Level64",1);
			PlayerPrefs.SetInt("Level65",1);
			PlayerPrefs.SetInt("Level66",1);
			PlayerPrefs.SetInt("Level67",1);
			PlayerPrefs.SetInt("Level68",1);
			PlayerPrefs.SetInt("Level69",1);
			PlayerPrefs.SetInt("Level70",1);
			PlayerPrefs.SetInt("Level71",1);
			PlayerPrefs.SetInt("Level72",1);
			PlayerPrefs.SetInt("Level73",1);
			PlayerPrefs.SetInt("Level74",1);
			PlayerPrefs.SetInt("Level75",1);
			PlayerPrefs.SetInt("Level76",1);
			PlayerPrefs.SetInt("Level77",1);
			PlayerPrefs.SetInt("Level78",1);
			PlayerPrefs.SetInt("Level79",1);
			PlayerPrefs.SetInt("Level80",1);
			PlayerPrefs.SetInt("Level81",1);
			PlayerPrefs.SetInt("Level82",1);
			PlayerPrefs.SetInt("Level83",1);
			PlayerPrefs.SetInt("Level84",1);
			PlayerPrefs.SetInt("Level85",1);
			PlayerPrefs.SetInt("Level86",1);
			PlayerPrefs.SetInt("Level87",1);
			PlayerPrefs.SetInt("Level88",1);
			PlayerPrefs.SetInt("Level89",1);
			PlayerPrefs.SetInt("Level90",1);

			PlayerPrefs.SetInt("CAR2",1);
			PlayerPrefs.SetInt("CAR3",1);
			PlayerPrefs.SetInt("CAR4",1);
			PlayerPrefs.SetInt("CAR5",1);
			PlayerPrefs.SetInt("CAR6",1);
			PlayerPrefs.SetInt("CAR7",1);
			PlayerPrefs.SetInt("CAR8",1);
			PlayerPrefs.SetInt("CAR9",1);
			PlayerPrefs.SetInt("CAR10",1);
			PlayerPrefs.SetInt("CAR11",1);
			PlayerPrefs.SetInt("CAR12",1);
			PlayerPrefs.SetInt("CAR13",1);

			// With GOLD at 10 and CASH unset, these two lines leave GOLD at 210 and CASH at 0 +
			// 50000 = 50000.
			PlayerPrefs.SetInt("GOLD",PlayerPrefs.GetInt("GOLD")+200);
			PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+50000);
			PlayerPrefs.SetInt("ADSUNLOCK",1);
		}


		//BUnldePack alll cars levell

		if(Pid=="bundlepack_6"){
			// bundlepack_6 sets the same levels and cars as bundlepack_5, without the currency or
			// ADSUNLOCK.
			PlayerPrefs.SetInt("Level02",1);
			PlayerPrefs.SetInt("Level03",1);
			PlayerPrefs.SetInt("Level04",1);
			PlayerPrefs.SetInt("Level05",1);
			PlayerPrefs.SetInt("Level06",1);
			PlayerPrefs.SetInt("Level07",1);
			PlayerPrefs.SetInt("Level08",1);
			PlayerPrefs.SetInt("Level09",1);
			PlayerPrefs.SetInt("Level10",1);
			PlayerPrefs.SetInt("Level11",1);
			PlayerPrefs.SetInt("Level12",1);
			PlayerPrefs.SetInt("Level13",1);
			PlayerPrefs.SetInt("Level14",1);
			PlayerPrefs.SetInt("Level15",1);
			PlayerPrefs.SetInt("Level16",1);
			PlayerPrefs.SetInt("Level17",1);
			PlayerPrefs.SetInt("Level18",1);
			PlayerPrefs.SetInt("Level19",1);
			PlayerPrefs.SetInt("Level20",1);
			
			PlayerPrefs.SetInt("Level22",1);
			PlayerPrefs.SetInt("Level23",1);
			PlayerPrefs.SetInt("Level24",1);
			PlayerPrefs.SetInt("Level25",1);
			PlayerPrefs.SetInt("Level26",1);
			PlayerPrefs.SetInt("Level27",1);
			PlayerPrefs.SetInt("Level28",1);
			PlayerPrefs.SetInt("Level29",1);
			PlayerPrefs.SetInt("Level30",1);
			PlayerPrefs.SetInt("Level31",1);
			PlayerPrefs.SetInt("Level32",1);
			PlayerPrefs.SetInt("Level33",1);
			PlayerPrefs.SetInt("Level34",1);
			PlayerPrefs.SetInt("Level35",1);
			PlayerPrefs.SetInt("Level36",1);
			PlayerPrefs.SetInt("Level37",1);
			PlayerPrefs.SetInt("Level38",1);
			PlayerPrefs.SetInt("Level39",1);
			PlayerPrefs.SetInt("Level40",1);
			PlayerPrefs.SetInt("Level41",1);
			PlayerPrefs.SetInt("Level42",1);
			PlayerPrefs.SetInt("Level43",1);
			PlayerPrefs.SetInt("Level44",1);
			PlayerPrefs.SetInt("Level45",1);
			PlayerPrefs.SetInt("Level46",1);
			PlayerPrefs.SetInt("Level47",1);
			PlayerPrefs.SetInt("Level48",1);
			PlayerPrefs.SetInt("Level49",1);
			PlayerPrefs.SetInt("Level50",1);
			PlayerPrefs.SetInt("Level51",1);
			PlayerPrefs.SetInt("Level52",1);
			PlayerPrefs.SetInt("Level53",1);
			PlayerPrefs.SetInt("Level54",1);
			PlayerPrefs.SetInt("Level55",1);
			PlayerPrefs.SetInt("Level56",1);
			PlayerPrefs.SetInt("Level57",1);
			PlayerPrefs.SetInt("Level58",1);
			PlayerPrefs.SetInt("Level59",1);
			PlayerPrefs.SetInt("Level60",1);
			PlayerPrefs.SetInt("Level61",1);
			PlayerPrefs.SetInt("Level62",1);
			PlayerPrefs.SetInt("Level63",1);
			PlayerPrefs.SetInt("Level64",1);
			PlayerPrefs.SetInt("Level65",1);
			PlayerPrefs.SetInt("Level66",1);
			PlayerPrefs.SetInt("Level67",1);
			PlayerPrefs.SetInt("Level68",1);
			PlayerPrefs.SetInt("Level69",1);
			PlayerPrefs.SetInt("Level70",1);
			PlayerPrefs.SetInt("Level71",1);
			PlayerPrefs.SetInt("Level72",1);
			PlayerPrefs.SetInt("Level73",1);
			PlayerPrefs.SetInt("Level74",1);
			PlayerPrefs.SetInt("Level75",1);
			PlayerPrefs.SetInt("Level76",1);
			PlayerPrefs.SetInt("Level77",1);
			PlayerPrefs.SetInt("Level78",1);
			PlayerPrefs.SetInt("Level79",1);
			PlayerPrefs.SetInt("Level80",1);
			PlayerPrefs.SetInt("Level81",1);
			PlayerPrefs.SetInt("Level82",1);
			PlayerPrefs.SetInt("Level83",1);
			PlayerPrefs.SetInt("Level84",1);
			PlayerPrefs.SetInt("Level85",1);
			PlayerPrefs.SetInt("Level86",1);
			PlayerPrefs.SetInt("Level87",1);
			PlayerPrefs.SetInt("Level88",1);
			PlayerPrefs.SetInt("Level89",1);
			PlayerPrefs.SetInt("Level90",1);
			
			PlayerPrefs.SetInt("CAR2",1);
			PlayerPrefs.SetInt("CAR3",1);
			PlayerPrefs.SetInt("CAR4",1);
			PlayerPrefs.SetInt("CAR5",1);
			PlayerPrefs.SetInt("CAR6",1);
			PlayerPrefs.SetInt("CAR7",1);
			PlayerPrefs.SetInt("CAR8",1);
			PlayerPrefs.SetInt("CAR9",1);
			PlayerPrefs.SetInt("CAR10",1);
			PlayerPrefs.SetInt("CAR11",1);
			PlayerPrefs.SetInt("CAR12",1);
			PlayerPrefs.SetInt("CAR13",1);
		}

		// Queries the inventory after the reward is written, and queryInventorySucceededEvent then
		// consumes the product. Pid is not cleared, so it still names this product when the query
		// result arrives.
		query ();
		
	}
	
	/// <summary>
	/// Shows purchasefailed and queries. If the inventory that comes back holds the product in Pid,
	/// the query handler consumes it, and no reward is granted for it here.
	/// </summary>
	private void purchaseFailedEvent(int errorCode, string errorMessage) {
		Debug.Log("purchaseFailedEvent: "+errorMessage);
		
	
			if(con){
				con.text="purchasefailed";
			}

		query ();
	}
	
	private void consumePurchaseSucceededEvent(Purchase purchase) {
		// Only logs and shows consumed. Rewards were already written in purchaseSucceededEvent, so
		// nothing is granted at this point.
		Debug.Log("consumePurchaseSucceededEvent: "+purchase);
		
			if(con){
				con.text="consumed";
			}
	}
	
	private void consumePurchaseFailedEvent(string error) {
		// Logs and shows ntcnsmd. The query below leads to a fresh inventory, and
		// queryInventorySucceededEvent then calls Consume with Pid again.
		Debug.Log("consumePurchaseFailedEvent: "+error);
		
		
			if(con){
				con.text="ntcnsmd";
			}
		
		// Each failed consume starts one more query, so the query–consume cycle repeats until a
		// consume succeeds, the product is no longer in the inventory, or the component is
		// disabled.
		query();
	}
	
	
	
	
	/// <summary>
	/// Public, so other code can request an inventory refresh. The handlers here also call it after
	/// a purchase outcome and after a failed query or consume.
	/// </summary>
	public void query(){
		// The only id passed to the query is the internal SKU mapped in Start.
		var consumables = new string[] { SKU };
		// Asynchronous. The answer arrives through queryInventorySucceededEvent or
		// queryInventoryFailedEvent, and it is only consumed from there.
		OpenIAB.queryInventory(consumables);
		
	}
	
}
