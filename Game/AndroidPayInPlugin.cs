/*
 * Runs coin purchases through a Java billing class on Android and reports the results to the shop.
 * BuyCoins sets the in-billing flag and requests the product named at that index. While the flag
 * is set, Update polls a result code each frame, then calls the shop's success or failure handler,
 * clears the flag and resets the Java result. The instance survives scene loads and is reached
 * through m_pIns.
 */
using UnityEngine;


public class AndroidPayInPlugin : MonoBehaviour {
	public static AndroidPayInPlugin m_pIns;
	private static int __PurchaseNull = 0;
	private static int __PurchaseFail = 1;
	private static int __PurchaseSuccess = 2;

	private int m_billItemID = -1;
	private AndroidJavaClass cls_Billing;
	
	private bool m_bInBilling = false;
	
	public bool m_bClickShopReturnButton = false;
	
	void Awake () {
		m_bClickShopReturnButton = false;
		m_pIns = this;
		DontDestroyOnLoad (this);
	}
	
	// Use this for initialization
	void Start () {
		cls_Billing = new AndroidJavaClass("com.ggee.examples.billing.BillingActivity");
	}
	
	// Update is called once per frame
	void Update () {
		if(cls_Billing == null || !m_bInBilling) return;
		
		int result = cls_Billing.CallStatic<int>("GetBillResult");
		Debug.Log("#####################___result:" + result);
		
		// Zero means the purchase is still pending, so polling continues next frame; any code
		// other than 0 or 2 is handled as a failure.
		if(__PurchaseNull == result) return;
		
		if(__PurchaseSuccess == result) {
			Debug.LogWarning("购买成功");
			Shop.m_pIns.Invoke_SuccessPurchase();
			m_bInBilling = false;
			cls_Billing.CallStatic("ResetBillResult");
		}
		else {
			Debug.LogWarning("购买失败");
			Shop.m_pIns.Invoke_FailedPurchase();
			m_bInBilling = false;
			cls_Billing.CallStatic("ResetBillResult");
		}
	}
	
	public void BuyCoins(int index) {
		m_bInBilling = true;
		m_billItemID = index;
	
		Debug.Log ("BuyCoins");
		Debug.Log ("Plugin:BuyCoins" + Common.AndroidPayInName[index]);
		cls_Billing.CallStatic("BillItem", Common.AndroidPayInName[index]);

	}
}
