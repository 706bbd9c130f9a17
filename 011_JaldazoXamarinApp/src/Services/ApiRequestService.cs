/*
 * Sends JSON GET and POST requests to one API host and turns the responses into typed objects or
 * into ApiException. HttpClient instances are cached statically per API flag and domain, and the
 * token and header setters change that shared client's default headers. As a result, every service
 * on the same domain and flag sees the same changes. Each request also writes an info log, and
 * failed requests write an exception log. Both go through ClientLog on a background task, which
 * then tries to upload stored log files through PostLog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Extensions;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using FreshMvvm;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Xamarin.Essentials;

namespace Jaldazo.XamarinApp.Services
{
	public class ApiRequestService
	{
		readonly string _baseUrl;

		private string _authToken;
		private string _refreshToken;
		private string _deviceToken;
		private string _firebaseDeviceToken;

		readonly ClientLog _clientLog;

		string _domain;
		int _lanuageId;
		bool _newApi;


		/// <summary>
		/// Outer key is the newApi flag, inner key is the domain. The language id is not part of
		/// the key, so a later service for the same domain and flag reuses the client built with
		/// the first caller's language, tokens and headers.
		/// </summary>
		private static readonly Dictionary<bool, Dictionary<string, HttpClient>> HttpClientDictionary = new Dictionary<bool, Dictionary<string, HttpClient>>
		{
			{ true, new Dictionary<string, HttpClient> { } },
			{ false, new Dictionary<string, HttpClient> { } }
		};
		static object HttpClientLOCK = new object();

		/// <summary>
		/// Every access goes through the locked cache, so the first access creates the client for
		/// this service's domain and flag.
		/// </summary>
		private HttpClient Client => GetOrCreateClient(_domain, _lanuageId, _newApi, this);
		/// <summary>
		/// Keeps raw, unescaped values so a client rebuilt after ResetClientDictionary gets them
		/// again. GetOrCreateClient escapes them when it copies them.
		/// </summary>
		internal Dictionary<string, string> _headers = new Dictionary<string, string>();

		public ApiRequestService(string domain, int languageId, bool newApi = true, bool useHttps = true)
		{
			_domain = domain;
			_lanuageId = languageId;
			_newApi = newApi;

			_baseUrl = (useHttps ? "https://" : "http://") + domain;

			// ClientLog must already be registered in the FreshIOC container when the service is
			// constructed.
			_clientLog = FreshIOC.Container.Resolve<ClientLog>();
		}

		public string AuthToken
		{
			get => _authToken;
			set
			{
				// The field is assigned before Client is touched. If the client does not exist
				// yet, its creation already adds this token, and the Remove below keeps Add from
				// putting in a second copy.
				_authToken = value;
				Client.DefaultRequestHeaders.Remove("Auth-Token");

				if (value != null)
				{
					Client.DefaultRequestHeaders.Add("Auth-Token", value);
				}
			}
		}

		public string RefreshToken
		{
			get => _refreshToken;
			set
			{
				_refreshToken = value;
				Client.DefaultRequestHeaders.Remove("Refresh-Token");

				if (value != null)
				{
					Client.DefaultRequestHeaders.Add("Refresh-Token", value);
				}
			}
		}

		public string DeviceToken
		{
			get => _deviceToken;
			set
			{
				_deviceToken = value;
				Client.DefaultRequestHeaders.Remove("Device-Token");

				if (value != null)
				{
					Client.DefaultRequestHeaders.Add("Device-Token", value);
				}
			}
		}

		public event Action<HttpResponseMessage> ResponseReceived;

		/// <summary>
		/// Holds the lock for both the lookup and the creation, so two threads asking for the same
		/// domain cannot build two clients. Only a newly created client gets this service's tokens
		/// and _headers. An existing client is returned as it is.
		/// </summary>
		static HttpClient GetOrCreateClient(string domain, int languageId, bool newApi, ApiRequestService service)
		{
			lock (HttpClientLOCK)
			{
				var dictionary = HttpClientDictionary[newApi];
				if (!dictionary.ContainsKey(domain))
				{
					var handler = new HttpClientHandler
					{
						AutomaticDecompression = DecompressionMethods.GZip,
						UseCookies = true //for ARRAffinity
					};
					var client = new HttpClient(handler);
					client.Timeout = TimeSpan.FromSeconds(JaldazoApplicationSettings.RequestTimeoutInSeconds);
					handler.CookieContainer = new CookieContainer();
					if (newApi)
					{
						AddHeaders(client, languageId);
					}
					else
					{
						// The old API gets its device marker as a cookie instead of the header set
						// that AddHeaders adds.
						handler.CookieContainer.Add(new Cookie { Name = "MobileAppDeviceInfo", Domain = domain, Value = "android" });
					}

					if (service.AuthToken != null)
						client.DefaultRequestHeaders.Add("Auth-Token", service.AuthToken);

					if (service.DeviceToken != null)
						client.DefaultRequestHeaders.Add("Device-Token", service.DeviceToken);

					if (service.RefreshToken != null)
						client.DefaultRequestHeaders.Add("Refresh-Token", service.RefreshToken);

					if (service._headers != null)
					{
						foreach (var header in service._headers)
						{
							client.DefaultRequestHeaders.Add(header.Key, Uri.EscapeDataString(header.Value));
						}
					}

					dictionary.Add(domain, client);
				}

				return dictionary[domain];
			}
		}

		/// <summary>
		/// Disposes and drops every cached client for both flags. The next Client access on any
		/// service builds a fresh one from that service's current tokens and _headers.
		/// </summary>
		public static void ResetClientDictionary()
		{
			lock (HttpClientLOCK)
			{
				HttpClientDictionary[true].Values.ForEach(x => x.Dispose());
				HttpClientDictionary[false].Values.ForEach(x => x.Dispose());

				HttpClientDictionary[true].Clear();
				HttpClientDictionary[false].Clear();
			}
		}

		static void AddHeaders(HttpClient client, int languageId)
		{
			client.DefaultRequestHeaders.Add("App-Version", AppInfo.VersionString + "." + AppInfo.BuildString);
			client.DefaultRequestHeaders.Add("Mobile-App-Device-Height", "800");
			client.DefaultRequestHeaders.Add("LanguageId", languageId.ToString());
			client.DefaultRequestHeaders.Add("Mobile-App-Device-Width", "375.0");
			client.DefaultRequestHeaders.Add("Accept-Language", "De-at*");
			client.DefaultRequestHeaders.Add("Accept", "application/json");
			client.DefaultRequestHeaders.Add("API-Key", CoreSettings.ApiKey);
			client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
		}

		/// <summary>
		/// Replaces any earlier value for the key, both in _headers and on the shared client. The
		/// client copy is URI-escaped, so "a b" is sent as "a%20b".
		/// </summary>
		public void SetRequestHeader(string key, string value)
		{
			if (_headers.ContainsKey(key))
			{
				_headers.Remove(key);
			}

			_headers.Add(key, value);

			Client.DefaultRequestHeaders.Remove(key);
			Client.DefaultRequestHeaders.Add(key, Uri.EscapeDataString(value));

		}

		public Task<TResponse> GetObject<TResponse>(string pathAndQuery, CancellationToken cancellationToken = default(CancellationToken))
		{
			return GetObject<TResponse>(pathAndQuery, null, cancellationToken);
		}

		/// <summary>
		/// Keeps only the last four characters of secrets longer than eight. A 12-character token
		/// ending in "wxyz" becomes "***wxyz", one of eight characters or fewer becomes "***", and
		/// null stays null.
		/// </summary>
		static string MaskSecret(string secret)
		{
			if (secret == null)
			{
				return null;
			}

			return secret.Length > 8 ? "***" + secret.Substring(secret.Length - 4) : "***";
		}

		/// <summary>
		/// Adds the masked auth token and the device token unless the caller already supplied those
		/// keys. It then returns at once, because the writing and uploading run on a background
		/// task.
		/// </summary>
		public void LogException(string message, Exception ex, Dictionary<string, string> values = null, [CallerMemberName] string member = "")
		{
			if (values == null)
			{
				values = new Dictionary<string, string>();
			}

			if (!values.ContainsKey("AuthToken"))
			{
				values.Add("AuthToken", MaskSecret(AuthToken));
			}

			if (!values.ContainsKey("DeviceToken"))
			{
				values.Add("DeviceToken", DeviceToken);
			}

			Task.Run(async () =>
			{
				var logged = _clientLog.LogError(message, ex, values, member);
				if (!logged || !Utils.Connectivity.HasNetworkConnectivity())
				{
					return;
				}

				// The callback gets one stored log's content and returns true only if PostLog
				// succeeded while online. Any exception from the upload is swallowed and reported
				// as false.
				await _clientLog.DeleteLogFiles(async logContent =>
				{
					try
					{
						if (Utils.Connectivity.HasNetworkConnectivity())
						{
							await PostLog(logContent);
							return true;
						}
					}
					catch
					{
					}

					return false;
				});
			});
		}

		/// <summary>
		/// Works like LogException but writes an info entry. Because GetObject and PostObject call
		/// it on every request, each request can also trigger a log upload.
		/// </summary>
		public void LogInfo(string message, Dictionary<string, string> values = null, [CallerMemberName] string member = "")
		{
			if (values == null)
			{
				values = new Dictionary<string, string>();
			}

			if (!values.ContainsKey("AuthToken"))
			{
				values.Add("AuthToken", MaskSecret(_authToken));
			}

			if (!values.ContainsKey("DeviceToken"))
			{
				values.Add("DeviceToken", _deviceToken);
			}

			Task.Run(async () =>
			{
				var logged = _clientLog.LogInfo(message, values, member);
				if (!logged || !Utils.Connectivity.HasNetworkConnectivity())
				{
					return;
				}

				await _clientLog.DeleteLogFiles(async logContent =>
				{
					try
					{
						if (Utils.Connectivity.HasNetworkConnectivity())
						{
							await PostLog(logContent);
							return true;
						}
					}
					catch
					{
					}

					return false;
				});
			});
		}

		protected void LogException(string message, string url, Exception ex, [CallerMemberName] string member = "")
		{
			var values = new Dictionary<string, string>
			{
				{ "Url", url }
			};
			LogException(message, ex, values, member);
		}

		protected void LogInfo(string message, string url, [CallerMemberName] string member = "")
		{
			var values = new Dictionary<string, string>
			{
				{"Url", url}
			};
			LogInfo(message, values, member);
		}

		/// <summary>
		/// Uploads stored log files without writing a new entry first. It does nothing when there
		/// is no network connectivity.
		/// </summary>
		public void SendAndCleanUpClientLog()
		{
			Task.Run(async () =>
			{
				if (!Utils.Connectivity.HasNetworkConnectivity())
				{
					return;
				}

				await _clientLog.DeleteLogFiles(async logContent =>
				{
					try
					{
						if (Utils.Connectivity.HasNetworkConnectivity())
						{
							await PostLog(logContent);
							return true;
						}
					}
					catch
					{ }

					return false;
				});
			});
		}

		/// <summary>
		/// A path without a leading slash gets one, so "items?id=3" is requested as "/items?id=3"
		/// on the base URL. Each extra header value is JSON-serialized, which means a string value
		/// is sent with its quotes.
		/// </summary>
		public async Task<TResponse> GetObject<TResponse>(string pathAndQuery, Dictionary<string, object> headers, CancellationToken cancellationToken = default)
		{
			try
			{
				if (!pathAndQuery.StartsWith("/"))
				{
					pathAndQuery = "/" + pathAndQuery;
				}


				LogInfo("ApiGetObject", _baseUrl + pathAndQuery);
				TraceRequest("GET", pathAndQuery, null);

				using (var request = new HttpRequestMessage(HttpMethod.Get, _baseUrl + pathAndQuery))
				{
					if (headers != null)
					{
						foreach (var header in headers)
						{
							request.Headers.Add(header.Key, JsonConvert.SerializeObject(header.Value));
						}
					}

					using (var response = await Client.SendAsync(request, cancellationToken))
					{
						var stream = await response.Content.ReadAsStreamAsync();

						// Non-success responses become ApiException built from the body.
						// ResponseReceived fires only for successful responses.
						if (!response.IsSuccessStatusCode)
						{
							throw await CreateApiException(response, stream);
						}

						ResponseReceived?.Invoke(response);
						return DeserializeJsonFromStream<TResponse>(stream);
					}
				}
			}
			catch (Exception ex)
			{
				// Cancellations and socket errors are logged only at LogLevel.Detail, and all
				// other exceptions are always logged. The exception is rethrown in every case.
				if ((!(ex is OperationCanceledException) && !(ex is SocketException)) ||
					_clientLog.LogLevel == LogLevel.Detail)
				{
					LogException("Api", _baseUrl + pathAndQuery, ex);
				}

				throw;
			}
		}

		public Task<TResponse> Post<TResponse>(string pathAndQuery, CancellationToken cancellationToken = default)
		{
			return Post<TResponse>(pathAndQuery, null, cancellationToken);
		}

		public Task<TResponse> Post<TResponse>(string pathAndQuery, Dictionary<string, object> headers, CancellationToken cancellationToken = default)
		{
			// A POST without a body still sends an empty application/json string.
			return PostObject<TResponse>(pathAndQuery, null, headers, cancellationToken);
		}

		public Task<TResponse> PostObject<TResponse>(string pathAndQuery, object postContent, CancellationToken cancellationToken = default)
		{
			return PostObject<TResponse>(pathAndQuery, postContent, null, cancellationToken);
		}

		/// <summary>
		/// Posts the text unchanged to /Log/ClientLog and writes no log entry of its own. A failed
		/// status throws a bare Exception, which the log upload callbacks catch and report as
		/// false.
		/// </summary>
		public async Task<VoidType> PostLog(string text, CancellationToken cancellationToken = default)
		{
			var content = new StringContent(text, Encoding.UTF8, "application/json");

			using (var response = await Client.PostAsync(_baseUrl + "/Log/ClientLog", content, cancellationToken))
			{
				await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					throw new Exception();
				}
				ResponseReceived?.Invoke(response);
			}
			return VoidType.Instance;
		}

		public async Task<TResponse> PostObject<TResponse>(string pathAndQuery, object postContent, Dictionary<string, object> headers, CancellationToken cancellationToken = default)
		{
			try
			{

				if (!pathAndQuery.StartsWith("/"))
				{
					pathAndQuery = "/" + pathAndQuery;
				}

				// TypeNameHandling.Objects writes a $type entry for every object in the body, and
				// a null body becomes an empty string.
				var requestContent = postContent != null ? JsonConvert.SerializeObject(postContent,
					new JsonSerializerSettings
					{
						TypeNameHandling = TypeNameHandling.Objects,
						Formatting = Formatting.Indented
					}) : "";

				var content = new StringContent(requestContent, Encoding.UTF8, "application/json");

				if (headers != null)
				{
					foreach (var header in headers)
					{
						// These headers go on the content, not the request, and are
						// JSON-serialized the same way as in GetObject.
						content.Headers.Add(header.Key, JsonConvert.SerializeObject(header.Value));
					}
				}

				LogInfo("ApiPostObject", _baseUrl + pathAndQuery);
				TraceRequest("POST", pathAndQuery, requestContent);

				using (var response = await Client.PostAsync(_baseUrl + pathAndQuery, content, cancellationToken))
				{
					var stream = await response.Content.ReadAsStreamAsync();

					if (!response.IsSuccessStatusCode)
					{
						throw await CreateApiException(response, stream);
					}

					ResponseReceived?.Invoke(response);

					return DeserializeJsonFromStream<TResponse>(stream);
				}

			}
			catch (Exception ex)
			{
				// Unlike GetObject, only socket errors are filtered here, so a cancelled POST is
				// still logged.
				if (!(ex is SocketException) || _clientLog.LogLevel == LogLevel.Detail)
				{
					LogException("Api", _baseUrl + pathAndQuery, ex);
				}

				throw;
			}
		}

		static readonly ResponseTypeBinder ResponseTypes = new ResponseTypeBinder();

		/// <summary>
		/// Accepts a $type only when its assembly name starts with "Jaldazo." or its type name
		/// starts with "System.Collections.Generic.". A missing assembly name is treated as empty,
		/// and any other type throws a JsonSerializationException.
		/// </summary>
		class ResponseTypeBinder : DefaultSerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				if ((assemblyName ?? "").StartsWith("Jaldazo.") || typeName.StartsWith("System.Collections.Generic."))
					return base.BindToType(assemblyName, typeName);
				throw new JsonSerializationException("A response may not name the type " + typeName);
			}
		}

		/// <summary>
		/// Returns the default of T for a null or unreadable stream or when T is VoidType.
		/// Otherwise it reads and disposes the stream. Null JSON values are skipped, so the target
		/// properties keep their defaults.
		/// </summary>
		public static T DeserializeJsonFromStream<T>(Stream stream)
		{
			if (stream == null || !stream.CanRead || typeof(T) == typeof(VoidType))
				return default(T);

			using (var sr = new StreamReader(stream))
			using (var jsonTextReader = new JsonTextReader(sr))
			{
				// TypeNameHandling.Auto reads the $type entries the server writes, so lists of
				// rows and addresses come back as their own types; the binder lets them name only
				// the app's own types and generic collections.
				var serializer = new JsonSerializer
				{
					TypeNameHandling = TypeNameHandling.Auto,
					SerializationBinder = ResponseTypes,
					NullValueHandling = NullValueHandling.Ignore
				};
				return serializer.Deserialize<T>(jsonTextReader);
			}
		}

		/// <summary>
		/// Returns the default of T for null or empty text or for VoidType. Unlike the stream
		/// version, null JSON values are applied.
		/// </summary>
		public static T DeserializeJsonFromString<T>(string content)
		{
			if (string.IsNullOrEmpty(content) || typeof(T) == typeof(VoidType))
				return default(T);

			using (var sr = new StringReader(content))
			using (var jsonTextReader = new JsonTextReader(sr))
			{
				var serializer = new JsonSerializer
				{
					TypeNameHandling = TypeNameHandling.Auto,
					SerializationBinder = ResponseTypes,
				};
				return serializer.Deserialize<T>(jsonTextReader);
			}
		}

		/// <summary>
		/// Reads the error body and tries to parse it as ApiError. If the body is not valid
		/// ApiError JSON, the raw text is put into ExceptionMessage instead. An empty body leaves
		/// Details null, while Content and StatusCode are always filled.
		/// </summary>
		static async Task<ApiException> CreateApiException(HttpResponseMessage response, Stream stream)
		{
			var str = await StreamToStringAsync(stream);

			ApiError apiError = null;
			if (!string.IsNullOrEmpty(str))
			{
				try
				{
					apiError = DeserializeJsonFromString<ApiError>(str);
				}
				catch
				{
					apiError = new ApiError { ExceptionMessage = str };
				}
			}

			return new ApiException
			{
				StatusCode = (int)response.StatusCode,
				Content = str,
				Details = apiError
			};
		}

		/// <summary>
		/// Returns null for a null stream. Otherwise it reads to the end and disposes the stream,
		/// so the stream cannot be read again afterwards.
		/// </summary>
		public static async Task<string> StreamToStringAsync(Stream stream)
		{
			string content = null;

			if (stream != null)
				using (var sr = new StreamReader(stream))
					content = await sr.ReadToEndAsync();

			return content;
		}

		static void TraceRequest(string method, string url, string body)
		{
			var text = $"{method} {url}";

			if (!string.IsNullOrEmpty(body))
			{
				text = text + Environment.NewLine + body;
			}
		}
	}
}
