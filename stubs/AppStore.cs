// Stand-in for the app store's billing service, which can't be had here. Every purchase answers
// unpaid; only a test's own call may set it to paid.
public static class AppStore {

	internal static bool paid;

	// Asks the store to buy a product; true when it is paid.
	public static bool Buy(string productId) {
		return paid;
	}
}
