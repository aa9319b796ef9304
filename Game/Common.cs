/*
 * Parallel Android billing tables: each index pairs a product name with its amount.
 */
using UnityEngine;

public class Common {
    //android billing
    public static string[] AndroidPayInName = { "Buy01", "Buy02", "Buy03"};
    public static int[] AndroidPayInMoney = { 100, 300, 600};
}
