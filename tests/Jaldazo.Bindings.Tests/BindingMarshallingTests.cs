using System.Collections.Generic;
using Com.Solretec.Config;
using Xunit;

namespace Jaldazo.Bindings.Tests
{
	public class BindingMarshallingTests
	{
		/// <summary>The binding's own builder methods hand a string and a list to the Java side's
		/// SolretecConfig.Builder through JNI handles, and the config's getters bring them back.</summary>
		[Fact]
		public void A_string_and_a_list_cross_to_the_java_side_and_come_back ()
		{
			var config = new SolretecConfig.Builder ()
				.ApplicationCode ("APP-CODE")
				.SharedPackageNames (new List<string> { "com.example.one", "com.example.two" })
				.Build ();

			Assert.Equal ("APP-CODE", config.ApplicationCode);
			Assert.Equal (new [] { "com.example.one", "com.example.two" }, config.SharedPackageNames);
			Assert.Null (config.MerchantId);
		}
	}
}
