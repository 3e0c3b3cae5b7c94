// Stand-in for the app store's in-app billing plug-in. No store can be reached here, so every
// purchase is refused as unpaid; only a test of the paid path may tell it to answer paid.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

public static class StoreBilling
{
	private static bool answerPaid;

	/// <summary>
	/// True when the store took the payment for the product.
	/// </summary>
	public static bool Purchase(string productId)
	{
		return answerPaid;
	}

	internal static void AnswerPaid(bool paid)
	{
		answerPaid = paid;
	}
}
