using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace Jaldazo.Utils.Settings
{
    public class Settings : ISettings
    {
        #region public properties

        public string _100WorteAugmentedWriterUrl { get; protected set; }

        public string AddressFactoryUserName { get; protected set; }

        public string AddressFactoryPassword { get; protected set; }

        public string AddressFactoryConfigName { get; protected set; }

        /// <summary>
        /// Points at the folder in which products for the affiliate feeds are stored.
        /// </summary>
        public string AffiliateFolder { get; set; }

        /// <summary>
        /// Points at the new folder in which products for the new affiliate feeds are stored.
        /// </summary>
        public string AffiliateFolderNew { get; set; }

        public string AesKey { get; set; }

        public string AesVector { get; set; }

        public int AgoraId { get; protected set; }

        public string JaldazoTelephoneSystemAPICreateCallUrl { get; protected set; }
        public string JaldazoTelephoneSystemAPIGetCallUrl { get; protected set; }
        public string JaldazoTelephoneSystemAPIPassword { get; protected set; }
        public string JaldazoTelephoneSystemAPIUserName { get; protected set; }
        public int JaldazoTelephoneSystemCallExceedTimeoutInHours { get; protected set; }

        public string AmazonAwsAccessKeyId { get; protected set; }
        public string AmazonAwsSecretAccessKey { get; protected set; }
        public string AmazonMerchantId { get; protected set; }
        public string AmazonMerchantInterfaceUrl { get; protected set; }
        public string AmazonPassword { get; protected set; }
        public string AmazonPayAccessKeyId { get; protected set; }
        public string AmazonPayClientId { get; protected set; }
        public string AmazonPayEnvironment { get; protected set; } // Production, Sandbox
        public string AmazonPayMerchantId { get; protected set; }
        public string AmazonPaySecretAccessKey { get; protected set; }
        public int AmazonPayTaskBatchSize { get; protected set; }
        public int AmazonPayTaskExpirationInDaysLong { get; protected set; }
        public int AmazonPayTaskExpirationInDaysMedium { get; protected set; }
        public int AmazonPayTaskExpirationInDaysShort { get; protected set; }
        public int AmazonPayTaskIntervalInMinutes { get; protected set; }
        public string AmazonUsername { get; protected set; }
        public string AmazonPayPrivateKey { get; protected set; }
        public string AmazonPayPublicKey { get; protected set; }
        public string AmazonIntent { get; protected set; }

        public string BankImportPath { get; protected set; }
        public string BarzahlenBaseUrl { get; protected set; }
        public string BarzahlenNotificationKey { get; protected set; }
        public string BarzahlenPaymentKey { get; protected set; }
        public string BarzahlenShopId { get; protected set; }

        public int BelboonId { get; protected set; }

        public string BillsArchiveFolder { get; protected set; }
        public int BillsArchiveFolderMaxMB { get; protected set; }

        public string BranchRequestFaxPath { get; protected set; }

        public bool ByBill { get; protected set; } // true: only payment by bill allowed, false: only payment by invoice allowed

        public string CEGBaseUrl { get; protected set; }
        public string CEGClerkForname { get; protected set; }
        public string CEGClerkName { get; protected set; }
        public string CEGCompanyName { get; protected set; }
        public int CEGFinanceType { get; protected set; } // either 1 as "purchase on account" or 2 as "installment-payment"
        public string CEGLanguage { get; protected set; }
        public string CEGOperatorCode { get; protected set; }
        public string CEGPassword { get; protected set; }
        public int CEGProdId { get; protected set; }
        public int CEGRequestReason { get; protected set; }
        public string CEGSourceCode { get; protected set; }
        public int CEGSubscriberCode { get; protected set; }
        public int CEGUseId { get; protected set; }

        public int CheckoutPaymentExpirationInMinutes { get; protected set; }

        public string CleverreachApiKey { get; protected set; }
        public int CleverreachId { get; protected set; }
        public string CleverreachInterfaceUrl { get; protected set; }

        public int CmsImageExpirationInDays { get; protected set; }


        public string ConnectionString { get; set; }

        public int CriteoId1 { get; protected set; }
        public int CriteoId2 { get; protected set; }
        #endregion

        #region DHL Express
        public string DhlReturnPortalId { get; set; } // Given by DHL gf
        public string DhlReturnDeliveryName { get; set; } // External order id
        public string DhlReturnUsername { get; set; } // Login username of the DHL gf returns portal
        public string DhlReturnPassword { get; set; } // Login password of the DHL gf returns portal
        #endregion

        #region DHL Express API

        public string DHLExpressAPIEndpoint { get; set; }
        public string DHLExpressAPIUsername { get; set; }
        public string DHLExpressAPIPassword { get; set; }
        public string DHLExpressAPIAccount { get; set; }


        #endregion

        #region DHL Direct API

        public string DHLAPIAccountAuthUser { get; set; }
        public string DHLAPIAccountAuthSignature { get; set; }
        public string DHLAPIAccountUsername { get; set; }
        public string DHLAPIAccountPassword { get; set; }
        public string DHLAPIAccountEkp { get; set; }
        public string DHLAPIAccountEndpoint { get; set; }
        public bool UseProxyCache { get; set; }
        #endregion

        public string DunningInvoiceExportPath { get; protected set; }

        public string EkomiEmail { get; protected set; }
        public string EkomiMailHost { get; protected set; }
        public string EkomiMailUsername { get; protected set; }
        public string EkomiMailPassword { get; protected set; }
        public string EkomiMailFrom { get; protected set; }

        public string Environment { get; protected set; }

        public string ErrorManagerEmail { get; protected set; }
        public string ErrorManagerRecipientEmail { get; protected set; }
        public string PaymentErrorManagerRecipientEmail { get; protected set; }
        public string ErrorManagerSessionEndEmail { get; protected set; }
        public string ErrorManagerSmtpHost { get; protected set; }
        public int ErrorManagerSmtpPort { get; protected set; }

        public string FactsfinderChannel { get; protected set; }
        public string FactsfinderMD5Password { get; protected set; }
        public string FactsfinderPassword { get; protected set; }
        public string FactsfinderUrl { get; protected set; }
        public string FactsfinderUser { get; protected set; }

        /// <summary>
        /// Points at the folder in which the findolgic xml export (findologic.xml) can be found. 
        /// Use InstanceManger.Instance.IsLive or InstanceManger.Instance.IsTest to access the correct folder.
        /// </summary>
        public string FindologicFolder { get; set; }

        public bool NorrorioExamples { get; protected set; }

        #region Google

        public string GoogleAffiliateId { get; protected set; } // https://adwords.google.com/um/Login?ctry=AT&hl=de&s2=1
        public string GoogleApiKey { get; protected set; }      // https://code.google.com/apis/console/#service:shopping
        public string GooglePageTrackerId { get; protected set; }
        public string GoogleShoppingSearchUrl { get; protected set; }
        public string GoogleSitemapUrl { get; protected set; }

        #endregion

        #region Hermes

        public string HermesHSIUsername { get; protected set; }
        public string HermesHSIPassword { get; protected set; }
        public string HermesHSIAuthUri { get; protected set; }
        public string HermesHSILabelUri { get; protected set; }
        public string HermesHSIReturnLabelUri { get; protected set; }

        #endregion

        #region idealo

        public string IdealoMainUrl { get; protected set; }
        public string IdealoRelativeSearchUrl { get; protected set; }
        public string IdealoAPIUrl { get; protected set; }
        public string IdealoAPIUrlV2 { get; protected set; }
        public string IdealoClientSecret { get; protected set; }
        public string IdealoClientId { get; protected set; }
        public string IdealoAuthToken { get; protected set; }

        #endregion

        #region ImageManagementSettings

        public bool ImageCenterHorizontal { get; protected set; }
        public bool ImageCenterVertical { get; protected set; }

        public string ImageColorXXLarge { get; protected set; }
        public string ImageColorXLarge { get; protected set; }
        public string ImageColorLarge { get; protected set; }
        public string ImageColorMedium { get; protected set; }
        public string ImageColorSmall { get; protected set; }

        public int ImagePadding { get; protected set; }

        public string ImagePrefixXXLarge { get; protected set; }
        public string ImagePrefixXLarge { get; protected set; }
        public string ImagePrefixLarge { get; protected set; }
        public string ImagePrefixMedium { get; protected set; }
        public string ImagePrefixSmall { get; protected set; }

        public bool ImageScaleHorizontal { get; protected set; }
        public bool ImageScaleVertical { get; protected set; }

        public string ImagesRootPath { get; protected set; }
        /// <summary>
        /// Falls back to WwwRootPath when ImagesRootPath is null or empty, so images live under the
        /// web root unless a separate root is configured.
        /// </summary>
        public string ImagesRootPathResolved
        {
            get
            {
                if (!string.IsNullOrEmpty(ImagesRootPath))
                {
                    return ImagesRootPath;
                }
                return WwwRootPath;
            }
        }

        public int ImageTargetXXLargeHeight { get; protected set; }
        public int ImageTargetXXLargeWidth { get; protected set; }
        public int ImageTargetXLargeHeight { get; protected set; }
        public int ImageTargetXLargeWidth { get; protected set; }
        public int ImageTargetLargeHeight { get; protected set; }
        public int ImageTargetLargeWidth { get; protected set; }
        public int ImageTargetMediumHeight { get; protected set; }
        public int ImageTargetMediumWidth { get; protected set; }
        public int ImageTargetSmallHeight { get; protected set; }
        public int ImageTargetSmallWidth { get; protected set; }
        #endregion

        public int IncentiveMonitorAmountThreshold { get; protected set; }
        public int IncentiveMonitorDaysThreshold { get; protected set; }

        public string InkassoFileExportPath { get; protected set; }
        public int InteractiveMailingMinutesToWaitUntilMail { get; protected set; }
        public int InteractiveMailingMaxDaysToMail { get; protected set; }

        public string InternationalShopUrl { get; protected set; }
        public bool FeatureAutoShopRedirect { get; protected set; }
        public string InternalServiceBaseUrl { get; protected set; }

        #region IPayment

        public bool FeatureIPayment { get; protected set; }
        public int IPaymentAccountId { get; protected set; }
        public string IPaymentAdminActionPassword { get; protected set; }
        public string IPaymentBaseUrl { get; protected set; }
        public string IPaymentHiddenTriggerUrl { get; protected set; }
        public int IPaymentTransactionPassword { get; protected set; }
        public int IPaymentTransactionUserId { get; protected set; }

        #endregion

        public bool IsTestEnvironment { get; protected set; } // currently used for paydirekt and amazon-pay, some parts of the code could be removed 
        public int LanguageID { get; protected set; }

        public int LongCache { get; protected set; }

        public string MailAbuseReport { get; protected set; }
        public string MailFrom { get; protected set; }
        public string MailHandlingSmtpHost { get; protected set; }
        public int MailHandlingSmtpPort { get; protected set; }
        public string MailHost { get; protected set; }
        public string MailOrderConfirmation { get; protected set; }
        public string MailPassword { get; protected set; }
        public int MailPort { get; protected set; }
        public string MailUser { get; protected set; }
        public int MallID { get; protected set; }

        public string MeinPaketDeUsername { get; protected set; }
        public string MeinPaketDePassword { get; protected set; }
        public string MeinPaketDeXmlUrl { get; protected set; }

        public string MeinPaketDeXmlUrlAsync { get; protected set; }

        public string MerchantIdentifier { get; protected set; }
        public string MerchantName { get; protected set; }

        public string MetaPublisherUrl { get; protected set; }
        public string MetaVerifyV1 { get; protected set; }

        public int MinAgeForPaymentByBill { get; protected set; }

        public string NotificationEmail { get; protected set; }

        #region BillPayment

        public bool FeatureBillPayInvoice { get; protected set; }
        /// <summary>
        /// Returns 14 days when the bill pay invoice feature is off or bill pay is not available,
        /// otherwise 30. For example, with the feature on and the flag false the result is 30.
        /// </summary>
        public int GetInvoiceToPayPeriodInDays(bool BillPayNotAvailable)
        {
            // Einspielen von Bestellungen, ohne Informationen zum Zahlungsziel (BillPayNotAvailable = false)
            // BRENDA -> wenn Zahlungsziel von Brenda hinterlegt ist, dann sind bei BillpayNotAvailable auch 30 Tage
            if (!FeatureBillPayInvoice || BillPayNotAvailable)
            {
                return 14;
            }
            return 30;

        }
        #endregion

        #region Paydirekt

        public string PaydirektApiKey { get; protected set; }
        public string PaydirektEnvironment { get; protected set; }
        public string PaydirektSecretKey { get; protected set; }

        #endregion

        #region Paypal

        public IList<int> AllowedPaymentMethodsForCheckoutPaymentMomentAfterSale { get; protected set; }
        public IList<int> DefaultPaymentMethodsForCheckoutPaymentMomentAfterSale { get; protected set; }


        public int PaymentsTaskBatchSize { get; protected set; }
        public int PaymentsTaskCounterLimit { get; protected set; }
        public int PaymentsTaskIntervalInMinutes { get; protected set; }


        public string PayPalApiTimeoutInMilliseconds { get; protected set; }
        public string PayPalAPIUrl { get; protected set; }
        public string PayPalBaseUrl { get; protected set; }
        public string PayPalBaseUrlLocalizedGerman => PayPalBaseUrl.Replace("/cgi-bin", "/de/cgi-bin");
        public string PayPalIntent { get; protected set; }
        public string PayPalIpnUrl { get; protected set; }
        public string PayPalMerchantEmail { get; protected set; }
        public string PayPalPassword { get; protected set; }
        public int PayPalRefundCapInDays { get; set; }
        public string PayPalRestEndpoint { get; protected set; }
        public string PayPalRestClientId { get; protected set; }

        public string PayPalRestCheckoutIntegrationDateString { get; protected set; }
        public string PayPalRestSecret { get; protected set; }
        public string PayPalSignature { get; protected set; }
        public string PayPalUser { get; protected set; }

        #endregion

        #region Post Finance DirectLink
        public bool FeatureUsePostFinance { get; protected set; } // On of PostFinance or DirectLink must be true

        /// <summary>
        /// Possible values: 'test' and 'live'. Using any other value or null - the 'test' server will be used.
        /// </summary>
        public string PostFinanceEnvironment { get; protected set; }

        /// <summary>
        /// Possible values: classic, modern
        /// </summary>
        public string PostFinanceFrontendMode { get; protected set; }
        public string PostFinancePSPID { get; protected set; }
        public string PostFinanceShaInSignatur { get; protected set; }
        #endregion

        public bool FeatureEnablePostNL { get; protected set; }
        public string PostNLInstructionToInsertIntoZPLLabel { get; set; }
        public string PostNLApiKey { get; protected set; }
        public bool PostNLUseProductionEnvironment { get; protected set; }

        #region PostNordSettings

        public string PostNordActorId { get; protected set; }
        public string PostNordKey { get; protected set; }
        public string PostNordShipmentServerUrl { get; protected set; }

        public int PostNordMyPackCollectProdConceptID { get; set; }
        public int PostNordMyPackHomeProdConceptID { get; set; }
        public int PostNordMyReturnDropOffProdConceptID { get; set; }
        public int PostNordMyPackCollectProdCSID { get; set; }
        public int PostNordMyPackHomeProdCSID { get; set; }
        public int PostNordMyReturnDropOffProdCSID { get; set; }

        #endregion

        public string PrivatePagesKey { get; protected set; }

        public bool ProfilerEnabled { get; protected set; }

        public int ProxyPort { get; protected set; }

        public string ProxyUrl { get; protected set; }

        #region email settings for paydirekt

        public string RCSCustomerId { get; protected set; }
        public string RCSPassword { get; protected set; }
        public string RCSUrl { get; protected set; }
        public string RCSUserId { get; protected set; }

        /// <summary>
        /// recaptcha site key
        /// </summary>
        public string RecaptchaSiteKey { get; protected set; }

        /// <summary>
        /// recaptcha secret key
        /// </summary>
        public string RecaptchaSecretKey { get; protected set; }

        #endregion
        public int ReferralCodeDiscount { get; set; }
        public int ReferralCodeSenderDiscount { get; set; }
        public int ReferralCodeSenderMaxDiscount { get; set; }
        public string ReviewReportMailFrom { get; protected set; }
        public string ReviewReportMailHost { get; protected set; }
        public string ReviewReportMailUsername { get; protected set; }
        public string ReviewReportMailPassword { get; protected set; }
        public string ServiceMail { get; protected set; }

        public string ShopColor1 { get; protected set; }
        public int ShortCache { get; protected set; }

        public string SmtpEmailForExpressOrders { get; protected set; }
        public string SmtpEmailForOrders { get; protected set; }

        /// <summary>
        /// API key for Customers Bank AG of SOFORT Überweisung
        /// </summary>
        public string SofortueberweisungApiKey { get; protected set; }

        /// <summary>
        /// Base url for Customers Bank AG of SOFORT Überweisung service
        /// </summary>
        public string SofortueberweisungBaseUrl { get; protected set; }

        /// <summary>
        /// User Id of Customers Bank AG of SOFORT Überweisung
        /// </summary>
        public int SofortueberweisungUserId { get; protected set; }

        /// <summary>
        /// temporarily 'disable highlighting cross-subcategory navigation menu' by SEO request, is used in EN and PT subchannel
        /// </summary>
        public string SubshopChanelSearchCatId { get; protected set; }

        /// <summary>
        /// Email of the host that sends auto emails from DigitalTask. No email will be sent, if this setting is not set.
        /// </summary>
        public string TaskHostMailFrom { get; protected set; }

        public string TemplateRootFolder { get; protected set; }

        public int TicketDetailFormHeight { get; protected set; }
        public int TicketDetailFormWidth { get; protected set; }

        public string TinyPngSecretApiKey { get; protected set; }

        public string TrafficMaxxId { get; protected set; }
        public string TrustedShopId { get; protected set; }

        public string TrustpilotMailHost { get; protected set; }
        public string TrustpilotMailUsername { get; protected set; }
        public string TrustpilotMailPassword { get; protected set; }
        public string TrustpilotMailFrom { get; protected set; }

        public bool UseProxy { get; protected set; }
        public bool UseRCS { get; protected set; }

        /// <summary>
        /// DHL modification: use small DHL labels instead of Hermes (max. length of 150 mm)
        /// </summary>
        public bool UseSmallLabelSize { get; protected set; }

        public string VideoFtpHost { get; protected set; }
        public string VideoFtpPassword { get; protected set; }
        public string VideoFtpUser { get; protected set; }

        public string WeightCsvFilePath { get; protected set; }

        /// <summary>
        /// Points to the folder in which WFiles-XMLs are expected
        /// </summary>
        public string WFileExportPath { get; protected set; }

        public string WordpressSiteUrl { get; protected set; }

        /// <summary>
        /// Points to the folder in which importfiles of the WWS are expected.
        /// </summary>
        public string WWSImportBaseDir { get; protected set; }

        /// <summary>
        /// Points to the root folder of the website.
        /// </summary>
        public string WwwRootPath { get; protected set; }

        public string ZenloopMailHost { get; protected set; }
        public string ZenloopMailUsername { get; protected set; }
        public string ZenloopMailPassword { get; protected set; }
        public string ZenloopMailFrom { get; protected set; }

        #region line feature

        /// <summary>
        /// 1 = 01all_Search (suche)
        /// 2 = 01all_SearchMulti (faststart / mesh)
        /// 3 = jupiter (2017-01-09)
        /// </summary>
        public int SearchRendering { get; protected set; }

        public bool FeatureAllArticlesHtmlSitemap { get; protected set; }
        public bool FeatureReadMore { get; protected set; }
        public bool FeatureEnableMobileAppMode { get; protected set; }
        public bool FeatureIncludeImagesAndVideosInSitemaps { get; protected set; }

        /// <summary>
        /// Temporarily removed until paypal login is activated. 
        /// we only can try to implement it in production, because test does't work :-(
        /// https://developer.paypal.com/docs/integration/direct/express-checkout/login-paypal-account/set-up-checkout-session/
        /// </summary>
        public bool FeaturePayPalLogIn { get; protected set; }

        public string FeaturePayPalAPI { get; protected set; }

        /// <summary>
        /// Possible values: 'NVP' (default) and 'REST'. Use 'NVP' if FeaturePayPalAPI is not set or null.
        /// </summary>
        public bool FeaturePayPalRestApi => FeaturePayPalAPI == "REST";

        public int FeatureRefund2Return_FirstReturndId { get; protected set; }
        public int FeatureShortenedArticleDetailedTextLength { get; protected set; }
        public bool FeatureShowDeliveryDate { get; protected set; }
        public bool FeatureEnableBankeinzug { get; protected set; }
        public bool FeatureUiUserShowHairSkinColorFields { get; protected set; }
        public bool FeatureLandingPageList { get; set; }
        public bool FeatureUseAttributeFilter { get; protected set; }
        public bool FeatureUseAttributeFilterOnSecondCateory { get; protected set; }
        public bool FeatureTinyPngApi { get; protected set; }
        public bool FeatureMetaTags { get; set; }
        public bool FeatureMetaTagsArticles { get; set; }
        public bool FeatureMetaTagsCats { get; set; }
        public bool FeatureMetaTagsSecCats { get; set; }

        #endregion

        #region price seach engine feed

        public string PriceSeachEngineFeedPassword { get; protected set; }

        /// <summary>
        /// dialog bestpreis and idealo features are using mvc controller;
        /// grips/get?shop..
        /// </summary>
        public bool PriceSeachEngineFeedUseController { get; protected set; }

        #endregion

        public bool UseSecondCategoryContextForArticles { get; protected set; }
        public bool UseTicketsDB { get; protected set; }

        #region misc

        public string ShopName { get; protected set; }
        public string CompanyName { get; protected set; }
        public string CompanyIban { get; protected set; }
        public string PaypalBorderColor { get; protected set; }
        public string EkomiUrl { get; protected set; }
        public string ZanoxUsername { get; protected set; }
        public string AffilinetUsername { get; protected set; }

        /// <summary>
        /// Enables / Disables Lucene's Boolean-Search. true for On, false for Off.
        /// </summary>
        public bool SearchUseBooleanSearch { get; protected set; }

        /// <summary>
        /// Format: weight[,weight]+
        /// (integer,integer,... where integers are 0..10)
        /// If empty, defaults to "0" (does not consider sales amounts)
        /// </summary>
        public string SearchSalesAmountWeight { get; protected set; }

        public bool TranslationDebug { get; set; }

        #endregion


        /// <summary>
        /// Prefix for articles with different colors in lookbook
        /// </summary>
        public string ArticleVariationSearchUrl { get; protected set; }

        /// <summary>
        /// if set by SyncSitemapController.cs, uses the number items/pages specified instead of all configured in the db
        /// </summary>
        public int SitemapGenerator_AllowedNrOfErrors { get; protected set; } 

        #region EBay

        /// <summary>
        /// eBay API URL
        /// </summary>
        public string EbayApiUrl { get; protected set; }

        /// <summary>
        /// eBay DevId
        /// </summary>
        public string EbayDevId { get; protected set; }

        /// <summary>
        /// eBay AppId
        /// </summary>
        public string EbayAppId { get; protected set; }

        /// <summary>
        /// eBay CertId
        /// </summary>
        public string EbayCertId { get; protected set; }

        /// <summary>
        /// eBay API Token
        /// </summary>
        public string EbayApiToken { get; protected set; }

        /// <summary>
        /// eBay Paypal address
        /// </summary>
        public string EbayPaypalAddress { get; protected set; }

        #endregion

        /// <summary>
        /// Enable Solretec article-based recommendation widgets.
        /// </summary>
        public bool SolretecArticleReco { get; protected set; }

        /// <summary>
        /// Enable Hermes shipment in frontend and admin dashboard.
        /// </summary>
        public bool FeatureShippingUseHermes { get; protected set; }

        /// <summary>
        /// hole Shippingkosten aus der Datenbank während wws import bestellungen
        /// </summary>
        public bool UseDBTransactionForShippingSharing { get; protected set; } = true;

        /// <summary>
        /// hole Shippingkosten aus der Datenbank  für Sendungsübergabe
        /// </summary>
        public bool UseDBTransactionForShippingSharingInWWSImport { get; protected set; } = true;

        /// <summary>
        /// Determines whether to send customer orders to Pritator SAP service.
        /// </summary>
        public bool SendCustomerOrdersToPritatorSAP { get; protected set; }

        /// <summary>
        /// Determines whether to send customer orders subsequent refund to Pritator SAP service.
        /// </summary>
        public bool SendCancelCustomerOrdersToPritatorSAP { get; protected set; }

        /// <summary>
        /// The maximum number of tries for sending customer order to Pritator SAP service.
        /// </summary>
        public int MaxNumberOfTriesForSendingCustomerOrdersToPritatorSAP { get; protected set; } = 3;

        /// <summary>
        /// SAP Credentials for the shop
        /// </summary>
        public string PritatorSAPCredentials2 { get; protected set; }

        /// <summary>
        /// API URL for Seven Senders API
        /// </summary>
        public string SevenSendersBaseApiUrl { get; protected set; }

        /// <summary>
        /// Access key for Seven Senders API
        /// </summary>
        public string SevenSendersAccessKey { get; protected set; }

        /// <summary>
        /// Diese Kürzel ist ein Identifizierungsmerkmal für den Mandant.
        /// </summary>
        public string MsDirectMandantenkürzel { get; protected set; }

        /// <summary>
        /// Die URL für den SFTP-Uploadzugang von MS Direct.
        /// </summary>
        public string MsDirectSftpUrl { get; protected set; }

        /// <summary>
        /// Der Nutzername für den SFTP-Uploadzugang von MS Direct.
        /// </summary>
        public string MsDirectSftpUser { get; protected set; }

        /// <summary>
        /// Das Passwort für den SFTP-Uploadzugang von MS Direct.
        /// </summary>
        public string MsDirectSftpPassword { get; protected set; }

        /// <summary>
        /// Wechselt zwischen der Test- und der Produktivumgebung für die Kommunikation mit den Schnittstellen von Mirakl.
        /// </summary>
        public bool UseMiraklProdEnvironment { get; protected set; }

        /// <summary>
        /// Currency settings
        /// </summary>
        public string CurrencySymbol { get; protected set; }
        /// <summary>
        /// Set through SetExchangeRate at run time or loaded like any other decimal setting. It
        /// stays 0 if neither happens.
        /// </summary>
        public decimal ExchangeRate { get; protected set; }

        #region additional settings

        public void SetLanguage(int language)
        {
            this.LanguageID = language;
        }

        /// <summary>
        /// Set actual exchange rate for the sub-shop
        /// </summary>
        /// <param name="exchangeRate"></param>
        public void SetExchangeRate(decimal exchangeRate)
        {
            this.ExchangeRate = exchangeRate;
        }

        #endregion


        /// <summary>
        /// Image database connection string
        /// </summary>
        public string ImageDbConnectionString { get; protected set; }

        /// <summary>
        /// Ticket database connection string
        /// </summary>
        public string TicketDbConnectionString { get; protected set; }

        /// <summary>
        /// Voice-Services API BASE URL
        /// </summary>
        public string VoiceServicesTelephoneSystemApiUrl { get; protected set; }

        /// <summary>
        /// Start date from which forward cusotms fee options shows for shipping to GB from the EU
        /// date format to parse dd-MM-yyyy Eg: new DateTime(2015,12,15)  
        /// </summary>
        public DateTime? StartDateForCustomsForGB
        {
            get
            {
                if (string.IsNullOrEmpty(this.StartDateForCustomsForGBString))
                    return null;

                DateTime StartDate;
                if (DateTime.TryParse(this.StartDateForCustomsForGBString, CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out StartDate))
                {
                    return StartDate;
                }

                return null;
            }
        }

        /// <summary>
        /// Start date from which forward cusotms fee options shows for shipping to GB from the EU
        /// date format to parse should be ("DD-MM-YYYY") Eg: "15-12-2015"  
        /// </summary>
        public string StartDateForCustomsForGBString { get; protected set; }

        /// <summary>
        /// Enable new tiles sent to Facebook.
        /// </summary>
        public bool UseNewTilesInWebshop { get; set; } = false;

        /// <summary>
        /// use Server-To-Server API
        /// </summary>
        public bool FeatureFacebookConversionAPI { get; protected set; }

        /// <summary>
        /// Facebook Pixel Id for a specific subchannel.
        /// </summary>
        public string FacebookPixelId { get; protected set; }

        /// <summary>
        /// Facebook Conversion API access token
        /// </summary>
        public string FacebookConversionAPIAccessToken { get; protected set; }

        public string InvoiceExpressAccountName { get; protected set; }
        public string InvoiceExpressApiKey { get; protected set; }
        public string NachschubMailRecipient { get; protected set; }
        public string NachschubMailCC { get; protected set; }

        /// <summary>
        /// Flag if production version or test version of DHLeCommerce API is to be used
        /// </summary>
        public bool DHLeCommerceUseProduction { get; set; } = false;

        /// <summary>
        /// Client ID from application details in DHLeCommerce dashboard shared with each account
        /// For shops using current eCommerce project.
        /// </summary>
        public string DHLeCommerceClientId { get; set; } = "YOUR_DHL_ECOMMERCE_CLIENT_ID";

        /// <summary>
        /// Client Secret from application details in DHLeCommerce dashboard shared with each account
        /// For shops using current eCommerce project.
        /// </summary>
        public string DHLeCommerceClientSecret { get; set; } = "YOUR_DHL_ECOMMERCE_CLIENT_SECRET";

        /// <summary>
        /// ONLY FOR TESTING! Using more than one running number in a shop is not supported!
        /// is used to get each time a different RunningNumber when creating the shipment. for PD.
        /// is a list of running numbers with ',' as seperator, eg.: 9200422,9200424,9200428,9200432,9200433,9200434
        /// </summary>
        public string DHLeCommerceTestRunningNumbers { get; set; } = "";


        /// <summary>
        /// Flag if parcel in NL should be routed via DHLe (true) or PostNL (false)
        /// </summary>
        public bool UseDHLeCommerceForNL { get; set; } = false;

        /// <summary>
        /// Flag if parcel in BE should be routed via DHLe (true) or PostNL (false)
        /// </summary>
        public bool UseDHLeCommerceForBE { get; set; } = false;

        /// <summary>
        /// Flag if parcel in IE should be routed via DHLe (true) or PostNL (false)
        /// </summary>
        public bool UseDHLeCommerceForIE { get; set; } = false;

        /// <summary>
        /// Fills each public property whose name appears as a key in values. Keys without a
        /// matching property are ignored, and properties without a key keep their defaults.
        /// </summary>
        public static Settings CreateSettings(Dictionary<string, string> values)
        {
            var settings = new Settings();
            // Reflects over the runtime type, so read-only properties such as
            // ImagesRootPathResolved are included too. SetValue throws for them if a matching key
            // is supplied.
            var properties = settings.GetType().GetProperties();
            foreach (var prop in properties)
            {
                // Properties that start with LanguageSettings.Prefix are skipped because they are
                // loaded into the language settings collection instead. Key lookup is exact and
                // case-sensitive unless the dictionary's comparer says otherwise.
                if (!prop.Name.StartsWith(LanguageSettings.Prefix) && values.Keys.Contains(prop.Name))
                {
                    string val = values[prop.Name];

                    object converted;

                    // Collection types, either non-generic ICollection or anything implementing
                    // ICollection<T> such as IList<int>, are read as JSON, for example "[1,2,3]".
                    // Everything else uses Convert.ChangeType.
                    if (!typeof(ICollection).IsAssignableFrom(prop.PropertyType) && !(prop.PropertyType.GetInterfaces().Where(x => x.IsGenericType).Select(x => x.GetGenericTypeDefinition()).Any(x => x == typeof(ICollection<>))))
                    {
                        // Conversion uses the invariant culture, so decimals like ExchangeRate
                        // are read with a dot separator on every machine. An empty string for an int or
                        // bool throws a FormatException. A nullable target such as DateTime? is
                        // not handled by ChangeType.
                        converted = Convert.ChangeType(val, prop.PropertyType, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // A null or empty value passed to the deserializer yields null for the
                        // collection.
                        converted = JsonConvert.DeserializeObject(val, prop.PropertyType);
                    }

                    object convertedChecked = converted;
                    prop.SetValue(settings, convertedChecked, null);
                }
            }
            return settings;
        }
    }
}
