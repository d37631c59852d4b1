/*
 * Context-menu helpers that copy per-index purchase data onto child FirstPurchaseItem buttons.
 * GetCashButtons must run first to collect and order the buttons. FillInfos then pairs each button
 * with the entry at the same index in the keys, prices, icons and header lists.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class FirstPurchaseFill : MonoBehaviour
{
    public List<FirstPurchaseItem> cashButtons = new List<FirstPurchaseItem>();

    public List<Sprite> cashButtonsIcons = new List<Sprite>();

    public List<string> itemsPurchaseKey = new List<string>();

    public List<float> itemsPurchasePrice = new List<float>();

	public List<string> headerInfo = new List<string>();

    [ContextMenu("GetCashButtons")]

    public void GetCashButtons()
    {
		cashButtons.Clear ();

		cashButtons.AddRange(gameObject.GetComponentsInChildren<FirstPurchaseItem>());

        // Orders the buttons by sibling position, so index 0 in every parallel list maps to the
        // earliest sibling.
        cashButtons.Sort(delegate(FirstPurchaseItem a, FirstPurchaseItem b)
                {
                    return a.transform.GetSiblingIndex() - b.transform.GetSiblingIndex();
                });
    }

    [ContextMenu("FillInfos")]

    public void FillInfos()
    {
        // The loop runs to cashButtons.Count, so every parallel list needs at least that many
        // entries.
        for (int index = 0; index < cashButtons.Count; index++)
        {
            cashButtons[index].purchaseId = itemsPurchaseKey[index];
            cashButtons[index].price = itemsPurchasePrice[index];
            // Prices are formatted with two decimals; for example, 4.99f becomes "$4.99".
            cashButtons[index].priceText.text = "$" + itemsPurchasePrice[index].ToString("f2");
            cashButtons[index].icon.sprite = cashButtonsIcons[index];
            cashButtons[index].icon.SetNativeSize();
			cashButtons [index].addText.text = headerInfo [index];
        }
    }
}
