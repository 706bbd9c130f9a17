// Stands in for the Android host's Java side: small working replacements of the marketing SDK's Java classes that the app calls (setup with its config builder, contact, custom events, predict tracking); they keep their state and log what they get.
using System.Collections;
using System.Collections.Generic;

namespace Java.Interop
{
	public static class SolretecJavaSide
	{
		const string Builder = "com/solretec/config/SolretecConfig$Builder";
		const string Config = "com/solretec/config/SolretecConfig";
		const string Solretec = "com/solretec/Solretec";
		const string PredictApi = "com/solretec/predict/PredictApi";
		const string PredictInternal = "com/solretec/predict/PredictInternal";
		/// <summary>The Java-side object Solretec.getPredict hands out.</summary>
		const string Predict = "com/solretec/predict/DefaultPredictApi";

		/// <summary>Solretec's static state: "config", "contactFieldId", "contactFieldValue", "customEvents"
		/// (name and attributes of each), "predict" (its Fields hold "searchTerms" and "itemViews").</summary>
		public static IDictionary<string, object> State => JavaSide.ClassObject (Solretec).Fields;

		internal static void Register ()
		{
			// SolretecConfig.Builder: each setter keeps its value and returns the builder; build makes the config.
			JavaSide.Register (Builder, "<init>.()V", (self, a) => Defaults (self));
			Setter ("application", "(Landroid/app/Application;)", "application");
			Setter ("applicationCode", "(Ljava/lang/String;)", "applicationCode");
			Setter ("merchantId", "(Ljava/lang/String;)", "merchantId");
			Setter ("sharedSecret", "(Ljava/lang/String;)", "sharedSecret");
			Setter ("sharedPackageNames", "(Ljava/util/List;)", "sharedPackageNames");
			JavaSide.Register (Builder, "disableAutomaticPushTokenSending.()L" + Builder + ";", (self, a) => Set (self, "automaticPushTokenSendingEnabled", false));
			JavaSide.Register (Builder, "enableVerboseConsoleLogging.()L" + Builder + ";", (self, a) => Set (self, "verboseConsoleLoggingEnabled", true));
			JavaSide.Register (Builder, "from.(L" + Config + ";)L" + Builder + ";", (self, a) => {
				if (a [0] is JavaSideObject config)
					foreach (var f in config.Fields)
						self.Fields [f.Key] = f.Value;
				return self;
			});
			JavaSide.Register (Builder, "build.()L" + Config + ";", (self, a) => {
				var config = new JavaSideObject (Config);
				foreach (var f in self.Fields)
					config.Fields [f.Key] = f.Value;
				return config;
			});
			foreach (var getter in new [] { "application.()Landroid/app/Application;", "applicationCode.()Ljava/lang/String;", "automaticPushTokenSendingEnabled.()Z",
				"merchantId.()Ljava/lang/String;", "sharedPackageNames.()Ljava/util/List;", "sharedSecret.()Ljava/lang/String;", "verboseConsoleLoggingEnabled.()Z" }) {
				var field = getter.Substring (0, getter.IndexOf ('.'));
				JavaSide.Register (Config, "get" + char.ToUpperInvariant (field [0]) + field.Substring (1) + getter.Substring (field.Length), (self, a) => self.Fields.TryGetValue (field, out var v) ? v : null);
			}

			// Solretec: setup, contact and custom events.
			JavaSide.Register (Solretec, "setup.(L" + Config + ";)V", (self, a) => {
				var config = a [0] as JavaSideObject;
				State ["config"] = config;
				JavaSide.WriteLog ("Solretec", "setup(applicationCode=" + Field (config, "applicationCode") + ", merchantId=" + Field (config, "merchantId") + ")");
				return null;
			});
			JavaSide.Register (Solretec, "setContact.(ILjava/lang/String;)V", (self, a) => {
				State ["contactFieldId"] = a [0];
				State ["contactFieldValue"] = a [1];
				JavaSide.WriteLog ("Solretec", "setContact(" + a [0] + ", " + a [1] + ")");
				return null;
			});
			JavaSide.Register (Solretec, "clearContact.()V", (self, a) => {
				State.Remove ("contactFieldId");
				State.Remove ("contactFieldValue");
				JavaSide.WriteLog ("Solretec", "clearContact()");
				return null;
			});
			JavaSide.Register (Solretec, "trackCustomEvent.(Ljava/lang/String;Ljava/util/Map;)V", (self, a) => {
				if (!(State.TryGetValue ("customEvents", out var events) && events is List<object> list))
					State ["customEvents"] = list = new List<object> ();
				list.Add (new object [] { a [0], a [1] });
				JavaSide.WriteLog ("Solretec", "trackCustomEvent(" + a [0] + ", " + Join (a [1] as IDictionary) + ")");
				return null;
			});
			JavaSide.Register (Solretec, "getPredict.()L" + PredictApi + ";", (self, a) => PredictObject ());

			// The predict API (and the predict module's PredictInternal): search terms and item views.
			JavaSide.Define (Predict, PredictApi, PredictInternal);
			Track (PredictApi, "trackSearchTerm", "V", "searchTerms");
			Track (PredictApi, "trackItemView", "V", "itemViews");
			Track (PredictInternal, "trackSearchTerm", "Ljava/lang/String;", "searchTerms");
			Track (PredictInternal, "trackItemView", "Ljava/lang/String;", "itemViews");
		}

		static object Defaults (JavaSideObject builder)
		{
			builder.Fields ["automaticPushTokenSendingEnabled"] = true;
			builder.Fields ["verboseConsoleLoggingEnabled"] = false;
			return null;
		}

		static void Setter (string name, string parameters, string field)
			=> JavaSide.Register (Builder, name + "." + parameters + "L" + Builder + ";", (self, a) => Set (self, field, a [0]));

		static object Set (JavaSideObject self, string field, object value)
		{
			self.Fields [field] = value;
			return self;
		}

		static object Field (JavaSideObject o, string field) => o != null && o.Fields.TryGetValue (field, out var v) ? v : null;

		static JavaSideObject PredictObject ()
		{
			if (!(State.TryGetValue ("predict", out var p) && p is JavaSideObject predict)) {
				State ["predict"] = predict = new JavaSideObject (Predict);
				predict.Fields ["searchTerms"] = new List<string> ();
				predict.Fields ["itemViews"] = new List<string> ();
			}
			return predict;
		}

		/// <summary>Keeps each tracked value in the predict object's list and logs it; PredictInternal's
		/// variant returns nothing either (null).</summary>
		static void Track (string cls, string method, string ret, string list)
			=> JavaSide.Register (cls, method + ".(Ljava/lang/String;)" + ret, (self, a) => {
				((List<string>) PredictObject ().Fields [list]).Add ((string) a [0]);
				JavaSide.WriteLog ("Predict", method + "(" + a [0] + ")");
				return null;
			});

		static string Join (IDictionary map)
		{
			if (map == null)
				return "null";
			var parts = new List<string> ();
			foreach (DictionaryEntry e in map)
				parts.Add (e.Key + "=" + e.Value);
			return "{" + string.Join (", ", parts) + "}";
		}
	}
}
