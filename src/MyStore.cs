/*
 * A minimal IStore that only keeps the callback given to Initialize; product retrieval, purchase
 * and transaction finishing do nothing.
 */
using System.Collections.ObjectModel;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class MyStore : IStore
{
	private IStoreCallback callback;

	public void Initialize(IStoreCallback callback)
	{
		this.callback = callback;
	}

	public void RetrieveProducts(ReadOnlyCollection<ProductDefinition> products)
	{
	}

	public void Purchase(ProductDefinition product, string developerPayload)
	{
	}
	public void FinishTransaction(ProductDefinition product, string transactionId)
	{
	}
}
