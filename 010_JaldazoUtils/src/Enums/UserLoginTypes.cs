namespace Jaldazo.Utils.Enums
{
	/// <summary>
	/// Stored as a byte; zero means the login type is unknown.
	/// </summary>
	public enum UserLoginTypes : byte
	{
		NotSet = 0,
		RegisteredUser = 1,
		Guest = 2,
		Anonymous = 3,
		/// <summary>
		/// Kept so that the stored value 4 stays reserved.
		/// </summary>
		ConnectWithPayPal = 4,  //Paypal accounts are registered users without password but with connection to thier paypal account, currently we don't use that, but maybe this is possible later on
		AmazonSignIn = 5,
	}
}
