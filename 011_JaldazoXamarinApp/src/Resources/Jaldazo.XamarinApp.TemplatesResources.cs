/*
 * Builds a resource dictionary of page control templates, row data templates, value converters and
 * a landing-page template selector. InitializeComponent first checks whether the runtime resource
 * loader or the XAML file provider can supply the XAML; if either can, it loads from there and
 * returns. Otherwise it builds every entry in code. Each template gets a loader that creates its
 * content only when the template is used. The template selector's properties are filled by
 * static-resource lookups of keys added earlier, so those templates must be registered before the
 * selector.
 */
using System.Reflection;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Controls.Rows;
using Jaldazo.XamarinApp.Converters;
using Jaldazo.XamarinApp.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Resources {
	[XamlFilePath("Resources\\TemplatesResources.xaml")]
	public partial class TemplatesResources : global::Xamarin.Forms.ResourceDictionary {	
		
		/// <summary>
		/// Hint converters get their colours through StaticResourceExtension lookups that search
		/// this dictionary. The image hint converter uses fixed file names instead.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent() {
			if (global::Xamarin.Forms.Internals.ResourceLoader.IsEnabled) {
                var resourceLoadingQuery = new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery {
                    AssemblyName = typeof(TemplatesResources).GetTypeInfo().Assembly.GetName(),
                    ResourcePath = "Resources/TemplatesResources.xaml",
                    Instance = this
                };
                if (global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(resourceLoadingQuery)) {
                    __InitComponentRuntime();
                    return;
                }
            }
			if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null && global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider(base.GetType()) != null) {
				__InitComponentRuntime();
				return;
			}
			global::Xamarin.Forms.ResourceDictionary __resourceDictionary = this;
			global::Xamarin.Forms.Internals.NameScope nameScope = new global::Xamarin.Forms.Internals.NameScope();
            var __rdResources = new ColorsResources();
            var __rdDashboardTemplate = new ControlTemplate();
            var __rdDefaultPageTemplate = new ControlTemplate();
            var __rdSearchBarPageTemplate = new ControlTemplate();
            var __rdNoHeaderPageTemplate = new ControlTemplate();
            var __rdNullToBoolConverter2 = new Converters.NullToBoolConverter2();
            var __rdNullToBoolConverter = new Converters.NullToBoolConverter();
            var __rdNullToHeightConverter = new Converters.NullToHeightConverter();
            var __rdNullToTrueConverter = new Converters.NullToBoolConverter();
            var __rdIntToBooleanConverter = new Converters.IntToBooleanConverter();
            var __rdBoolToHeightConverter = new Converters.BoolToHeightConverter();
            var __rdInverseBoolConverter = new Converters.InverseBoolConverter();
            var __rdNullToGreenColorConverter = new Converters.NullToGreenColorConverter();
            var __rdSelectedItemConverter = new Converters.SelectedItemConverter();
            var __rdDividerColorConverter = new Converters.DividerColorConverter();
            var __rdDividerConverter = new Converters.DividerConverter();
            var __rdColorConverter = new Converters.ColorConverter();
            var __rdStringToTextDecorationsConverter = new Converters.StringToTextDecorationsConverter();
            var __rdBoolToPremiumColorConverter = new Converters.BoolToPremiumColorConverter();
            var __rdAllTrueMultiConverter = new Converters.AllTrueMultiConverter();
            var __rdDividerMarginConverter = new Converters.DividerMarginConverter();
            var __rdMarginTypeToThicknessConverter = new Converters.MarginTypeToThicknessConverter();
            var __rdStringToThicknessConverter = new Converters.StringToThicknessConverter();
            var __rdTrueFalseConverter = new Converters.TrueFalseConverter();
            var __rdShippingProviderTypeImageConverter = new ShippingProvider.ShippingProviderTypeImageConverter();
            var __rdError = new Core.GarrirexSingleErrorConverter();
            var __rdHintTypeToForegroundColorConverter = new Converters.HintTypeConverter();
            var __rdHintTypeToBackgroundColorConverter = new Converters.HintTypeConverter();
            var __rdHintTypeToImageConverter = new Converters.HintTypeConverter();
            var __rdHintAlignmentToHorizontalAlignmentConverter = new Converters.HintAlignmentToHorizontalAlignmentConverter();
            var __rdHintAlignmentToMarginAlignmentConverter = new Converters.HintAlignmentToMarginAlignmentConverter();
            var __rdImageUrlConverter = new Converters.ImageUrlConverter();
            var __rdBoolToOpacityConverter = new Converters.BoolToOpacityConverter();
            var __rdPaymentMethodToImageConverter = new Converters.PaymentMethodToImageConverter();
            var __rdStringToStyleConverter = new Converters.StringToStyleConverter();
            var __rdImageAspectToHeightConverter = new Converters.ImageAspectToHeightConverter();
            var __rdStringToEvenlySplitInTwoLinesConverter = new Converters.StringToEvenlySplitInTwoLinesConverter();
            var __rdAddressTypeImageConverter = new AddressTypeImageConverter();
            var __rdAddressTypeImageConverterForAddressList = new AddressTypeImageConverter();
            var __rdAddressTypeHasDefaultBillingAddressConverter = new AddressTypeHasDefaultBillingAddressConverter();
            var __rdJaldazoCarouselWithText = new DataTemplate();
            var __rdJaldazoCarouselWithOnlyImages = new DataTemplate();
            var __rdDefaultRowViewModelTemplate = new DataTemplate();
            var __rdHeadRowViewModelTemplate = new DataTemplate();
            var __rdVariationSelectionDataTemplate = new DataTemplate();
            var __rdPaymentMethodsDataTemplate = new DataTemplate();
            var __rdProductTemplate = new DataTemplate();
            var __rdTwoProductTemplate = new DataTemplate();
            var __rdMenuRowTemplate = new DataTemplate();
            var __rdProductCarouselTemplate = new DataTemplate();
            var __rdImageCourouselTemplateBindingContext = new DataTemplate();
            var __rdProductSliderTemplate = new DataTemplate();
            var __rdButtonSliderTemplate = new DataTemplate();
            var __rdButtonTemplate = new DataTemplate();
            var __rdMultiLineTextTemplate = new DataTemplate();
            var __rdImageTextSliderTemplate = new DataTemplate();
            var __rdImageTextSliderLargeTemplate = new DataTemplate();
            var __rdTwoImageColumnsListTemplate = new DataTemplate();
            var __rdOrderStateTemplateTemplate = new DataTemplate();
            var __rdMediaTeaserTemplate = new DataTemplate();
            var __rdMediaTeaserFullTemplate = new DataTemplate();
            var __rdImageTemplate = new DataTemplate();
            var __rdTransparentAreaTempate = new DataTemplate();
            var __rdFilterControlTemplate = new DataTemplate();
            var __rdSearchBarTemplate = new DataTemplate();
            var __rdNoResultsFoundTemplate = new DataTemplate();
            var __rdLandingPageTemplateSelector = new Core.LandingPageTemplateSelector();
            var __rdDefaultBrandFooterTemplate = new DataTemplate();
            var __rdChanelBrandFooterTemplate = new DataTemplate();
            __resourceDictionary.MergedDictionaries.Add(__rdResources);
            var __root = __rdDashboardTemplate;
            var __parentValues = new object[] { __rdDashboardTemplate, __resourceDictionary };
            var __loader = new DashboardTemplateLoader { parentValues = __parentValues, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root).LoadTemplate = __loader.LoadDataTemplate;
            __resourceDictionary.Add("DashboardTemplate", __rdDashboardTemplate);
            var __root4 = __rdDefaultPageTemplate;
            var __parentValues5 = new object[] { __rdDefaultPageTemplate, __resourceDictionary };
            var __loader4 = new DefaultPageTemplateLoader { parentValues = __parentValues5, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root4).LoadTemplate = __loader4.LoadDataTemplate;
            __resourceDictionary.Add("DefaultPageTemplate", __rdDefaultPageTemplate);
            var __root8 = __rdSearchBarPageTemplate;
            var __parentValues9 = new object[] { __rdSearchBarPageTemplate, __resourceDictionary };
            var __loader8 = new SearchBarPageTemplateLoader { parentValues = __parentValues9, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root8).LoadTemplate = __loader8.LoadDataTemplate;
            __resourceDictionary.Add("SearchBarPageTemplate", __rdSearchBarPageTemplate);
            var __root12 = __rdNoHeaderPageTemplate;
            var __parentValues13 = new object[] { __rdNoHeaderPageTemplate, __resourceDictionary };
            var __loader12 = new NoHeaderPageTemplateLoader { parentValues = __parentValues13, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root12).LoadTemplate = __loader12.LoadDataTemplate;
            __resourceDictionary.Add("NoHeaderPageTemplate", __rdNoHeaderPageTemplate);
            __resourceDictionary.Add("NullToBoolConverter2", __rdNullToBoolConverter2);
            __resourceDictionary.Add("NullToBoolConverter", __rdNullToBoolConverter);
            __resourceDictionary.Add("NullToHeightConverter", __rdNullToHeightConverter);
            __rdNullToTrueConverter.NullValue = true;
            __resourceDictionary.Add("NullToTrueConverter", __rdNullToTrueConverter);
            __resourceDictionary.Add("IntToBooleanConverter", __rdIntToBooleanConverter);
            __resourceDictionary.Add("BoolToHeightConverter", __rdBoolToHeightConverter);
            __resourceDictionary.Add("inverseBooleanConverter", __rdInverseBoolConverter);
            __resourceDictionary.Add("NullToGreenColorConverter", __rdNullToGreenColorConverter);
            __resourceDictionary.Add("selectedItemConverter", __rdSelectedItemConverter);
            __resourceDictionary.Add("dividerColorConverter", __rdDividerColorConverter);
            __resourceDictionary.Add("dividerConverter", __rdDividerConverter);
            __resourceDictionary.Add("colorConverter", __rdColorConverter);
            __resourceDictionary.Add("stringToTextDecorationsConverter", __rdStringToTextDecorationsConverter);
            __resourceDictionary.Add("BoolToPremiumColorConverter", __rdBoolToPremiumColorConverter);
            __resourceDictionary.Add("AllTrueMultiConverter", __rdAllTrueMultiConverter);
            __resourceDictionary.Add("dividerMarginConverter", __rdDividerMarginConverter);
            __resourceDictionary.Add("MarginTypeToThicknessConverter", __rdMarginTypeToThicknessConverter);
            __resourceDictionary.Add("StringToThicknessConverter", __rdStringToThicknessConverter);
            __resourceDictionary.Add("TrueFalseConverter", __rdTrueFalseConverter);
            __resourceDictionary.Add("ShippingProviderTypeImageConverter", __rdShippingProviderTypeImageConverter);
            __resourceDictionary.Add("Error", __rdError);
            var __rdHintTypeToForegroundColorConverterValueTarget = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdHintTypeToForegroundColorConverter,
                __resourceDictionary,
            }, typeof(Converters.HintTypeConverter).GetRuntimeProperty("Default"), nameScope);
            var __rdHintTypeToForegroundColorConverterrdColorBlackStaticResourceExtensionrdColorBlackXamlServiceProvider3 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdHintTypeToForegroundColorConverterrdColorBlackStaticResourceExtensionrdColorBlackXamlServiceProvider3.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdHintTypeToForegroundColorConverterValueTarget);
            __rdHintTypeToForegroundColorConverterrdColorBlackStaticResourceExtensionrdColorBlackXamlServiceProvider3.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdHintTypeToForegroundColorConverterValueTarget);
            __rdHintTypeToForegroundColorConverterrdColorBlackStaticResourceExtensionrdColorBlackXamlServiceProvider3.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdHintTypeToForegroundColorConverterrdColorBlackStaticResourceExtensionrdColorBlackXamlServiceProvider3.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(278, 5)));
            var __rdHintTypeToForegroundColorConverterrdColorBlackStaticResourceExtensionrdColorBlack = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "ColorBlack"
            };
            var __rdHintTypeToForegroundColorConverterrdColorBlackValue = __rdHintTypeToForegroundColorConverterrdColorBlackStaticResourceExtensionrdColorBlack.ProvideValue(__rdHintTypeToForegroundColorConverterrdColorBlackStaticResourceExtensionrdColorBlackXamlServiceProvider3);
            __rdHintTypeToForegroundColorConverter.Default = __rdHintTypeToForegroundColorConverterrdColorBlackValue;
            var __rdHintTypeToForegroundColorConverterValueTarget0 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdHintTypeToForegroundColorConverter,
                __resourceDictionary,
            }, typeof(Converters.HintTypeConverter).GetRuntimeProperty("Error"), nameScope);
            var __rdHintTypeToForegroundColorConverterrdColorWhiteStaticResourceExtensionrdColorWhiteXamlServiceProvider4 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdHintTypeToForegroundColorConverterrdColorWhiteStaticResourceExtensionrdColorWhiteXamlServiceProvider4.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdHintTypeToForegroundColorConverterValueTarget0);
            __rdHintTypeToForegroundColorConverterrdColorWhiteStaticResourceExtensionrdColorWhiteXamlServiceProvider4.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdHintTypeToForegroundColorConverterValueTarget0);
            __rdHintTypeToForegroundColorConverterrdColorWhiteStaticResourceExtensionrdColorWhiteXamlServiceProvider4.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdHintTypeToForegroundColorConverterrdColorWhiteStaticResourceExtensionrdColorWhiteXamlServiceProvider4.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(279, 5)));
            var __rdHintTypeToForegroundColorConverterrdColorWhiteStaticResourceExtensionrdColorWhite = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "ColorWhite"
            };
            var __rdHintTypeToForegroundColorConverterrdColorWhiteValue = __rdHintTypeToForegroundColorConverterrdColorWhiteStaticResourceExtensionrdColorWhite.ProvideValue(__rdHintTypeToForegroundColorConverterrdColorWhiteStaticResourceExtensionrdColorWhiteXamlServiceProvider4);
            __rdHintTypeToForegroundColorConverter.Error = __rdHintTypeToForegroundColorConverterrdColorWhiteValue;
            var __rdHintTypeToForegroundColorConverterValueTarget1 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdHintTypeToForegroundColorConverter,
                __resourceDictionary,
            }, typeof(Converters.HintTypeConverter).GetRuntimeProperty("LightError"), nameScope);
            var __rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedStaticResourceExtensionrdColorGarrirexDarkRedXamlServiceProvider5 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedStaticResourceExtensionrdColorGarrirexDarkRedXamlServiceProvider5.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdHintTypeToForegroundColorConverterValueTarget1);
            __rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedStaticResourceExtensionrdColorGarrirexDarkRedXamlServiceProvider5.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdHintTypeToForegroundColorConverterValueTarget1);
            __rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedStaticResourceExtensionrdColorGarrirexDarkRedXamlServiceProvider5.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedStaticResourceExtensionrdColorGarrirexDarkRedXamlServiceProvider5.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(280, 5)));
            var __rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedStaticResourceExtensionrdColorGarrirexDarkRed = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "ColorBlack"
            };
            var __rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedValue = __rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedStaticResourceExtensionrdColorGarrirexDarkRed.ProvideValue(__rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedStaticResourceExtensionrdColorGarrirexDarkRedXamlServiceProvider5);
            __rdHintTypeToForegroundColorConverter.LightError = __rdHintTypeToForegroundColorConverterrdColorGarrirexDarkRedValue;
            var __rdHintTypeToForegroundColorConverterValueTarget2 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdHintTypeToForegroundColorConverter,
                __resourceDictionary,
            }, typeof(Converters.HintTypeConverter).GetRuntimeProperty("Success"), nameScope);
            var __rdHintTypeToForegroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider6 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdHintTypeToForegroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider6.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdHintTypeToForegroundColorConverterValueTarget2);
            __rdHintTypeToForegroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider6.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdHintTypeToForegroundColorConverterValueTarget2);
            __rdHintTypeToForegroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider6.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdHintTypeToForegroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider6.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(281, 5)));
            var __rdHintTypeToForegroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGrey = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "ColorBlack"
            };
            var __rdHintTypeToForegroundColorConverterrdColorWhiteGreyValue = __rdHintTypeToForegroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGrey.ProvideValue(__rdHintTypeToForegroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider6);
            __rdHintTypeToForegroundColorConverter.Success = __rdHintTypeToForegroundColorConverterrdColorWhiteGreyValue;
            __resourceDictionary.Add("HintTypeToForegroundColorConverter", __rdHintTypeToForegroundColorConverter);
            var __rdHintTypeToBackgroundColorConverterValueTarget = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdHintTypeToBackgroundColorConverter,
                __resourceDictionary,
            }, typeof(Converters.HintTypeConverter).GetRuntimeProperty("Default"), nameScope);
            var __rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundStaticResourceExtensionrdColorToastDefaultBackgroundXamlServiceProvider7 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundStaticResourceExtensionrdColorToastDefaultBackgroundXamlServiceProvider7.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdHintTypeToBackgroundColorConverterValueTarget);
            __rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundStaticResourceExtensionrdColorToastDefaultBackgroundXamlServiceProvider7.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdHintTypeToBackgroundColorConverterValueTarget);
            __rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundStaticResourceExtensionrdColorToastDefaultBackgroundXamlServiceProvider7.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundStaticResourceExtensionrdColorToastDefaultBackgroundXamlServiceProvider7.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(285, 5)));
            var __rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundStaticResourceExtensionrdColorToastDefaultBackground = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "ColorToastDefaultBackground"
            };
            var __rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundValue = __rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundStaticResourceExtensionrdColorToastDefaultBackground.ProvideValue(__rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundStaticResourceExtensionrdColorToastDefaultBackgroundXamlServiceProvider7);
            __rdHintTypeToBackgroundColorConverter.Default = __rdHintTypeToBackgroundColorConverterrdColorToastDefaultBackgroundValue;
            var __rdHintTypeToBackgroundColorConverterValueTarget0 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdHintTypeToBackgroundColorConverter,
                __resourceDictionary,
            }, typeof(Converters.HintTypeConverter).GetRuntimeProperty("Error"), nameScope);
            var __rdHintTypeToBackgroundColorConverterrdColorErrorStaticResourceExtensionrdColorErrorXamlServiceProvider8 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdHintTypeToBackgroundColorConverterrdColorErrorStaticResourceExtensionrdColorErrorXamlServiceProvider8.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdHintTypeToBackgroundColorConverterValueTarget0);
            __rdHintTypeToBackgroundColorConverterrdColorErrorStaticResourceExtensionrdColorErrorXamlServiceProvider8.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdHintTypeToBackgroundColorConverterValueTarget0);
            __rdHintTypeToBackgroundColorConverterrdColorErrorStaticResourceExtensionrdColorErrorXamlServiceProvider8.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdHintTypeToBackgroundColorConverterrdColorErrorStaticResourceExtensionrdColorErrorXamlServiceProvider8.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(286, 5)));
            var __rdHintTypeToBackgroundColorConverterrdColorErrorStaticResourceExtensionrdColorError = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "ColorError"
            };
            var __rdHintTypeToBackgroundColorConverterrdColorErrorValue = __rdHintTypeToBackgroundColorConverterrdColorErrorStaticResourceExtensionrdColorError.ProvideValue(__rdHintTypeToBackgroundColorConverterrdColorErrorStaticResourceExtensionrdColorErrorXamlServiceProvider8);
            __rdHintTypeToBackgroundColorConverter.Error = __rdHintTypeToBackgroundColorConverterrdColorErrorValue;
            var __rdHintTypeToBackgroundColorConverterValueTarget1 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdHintTypeToBackgroundColorConverter,
                __resourceDictionary,
            }, typeof(Converters.HintTypeConverter).GetRuntimeProperty("LightError"), nameScope);
            var __rdHintTypeToBackgroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider9 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdHintTypeToBackgroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider9.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdHintTypeToBackgroundColorConverterValueTarget1);
            __rdHintTypeToBackgroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider9.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdHintTypeToBackgroundColorConverterValueTarget1);
            __rdHintTypeToBackgroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider9.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdHintTypeToBackgroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider9.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(287, 5)));
            var __rdHintTypeToBackgroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGrey0 = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "ColorWhiteGrey"
            };
            var __rdHintTypeToBackgroundColorConverterrdColorWhiteGreyValue0 = __rdHintTypeToBackgroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGrey0.ProvideValue(__rdHintTypeToBackgroundColorConverterrdColorWhiteGreyStaticResourceExtensionrdColorWhiteGreyXamlServiceProvider9);
            __rdHintTypeToBackgroundColorConverter.LightError = __rdHintTypeToBackgroundColorConverterrdColorWhiteGreyValue0;
            var __rdHintTypeToBackgroundColorConverterValueTarget2 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdHintTypeToBackgroundColorConverter,
                __resourceDictionary,
            }, typeof(Converters.HintTypeConverter).GetRuntimeProperty("Success"), nameScope);
            var __rdHintTypeToBackgroundColorConverterrdColorGreenishStaticResourceExtensionrdColorGreenishXamlServiceProvider10 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdHintTypeToBackgroundColorConverterrdColorGreenishStaticResourceExtensionrdColorGreenishXamlServiceProvider10.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdHintTypeToBackgroundColorConverterValueTarget2);
            __rdHintTypeToBackgroundColorConverterrdColorGreenishStaticResourceExtensionrdColorGreenishXamlServiceProvider10.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdHintTypeToBackgroundColorConverterValueTarget2);
            __rdHintTypeToBackgroundColorConverterrdColorGreenishStaticResourceExtensionrdColorGreenishXamlServiceProvider10.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdHintTypeToBackgroundColorConverterrdColorGreenishStaticResourceExtensionrdColorGreenishXamlServiceProvider10.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(288, 5)));
            var __rdHintTypeToBackgroundColorConverterrdColorGreenishStaticResourceExtensionrdColorGreenish = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "ColorGreenish"
            };
            var __rdHintTypeToBackgroundColorConverterrdColorGreenishValue = __rdHintTypeToBackgroundColorConverterrdColorGreenishStaticResourceExtensionrdColorGreenish.ProvideValue(__rdHintTypeToBackgroundColorConverterrdColorGreenishStaticResourceExtensionrdColorGreenishXamlServiceProvider10);
            __rdHintTypeToBackgroundColorConverter.Success = __rdHintTypeToBackgroundColorConverterrdColorGreenishValue;
            __resourceDictionary.Add("HintTypeToBackgroundColorConverter", __rdHintTypeToBackgroundColorConverter);
            var __rdHintTypeToImageConverter0 = __rdHintTypeToImageConverter;
            __rdHintTypeToImageConverter0.Default = "close_small.png";
            __rdHintTypeToImageConverter0.Error = "close_small_white.png";
            __rdHintTypeToImageConverter0.LightError = "close_small.png";
            __rdHintTypeToImageConverter0.Success = "close_small.png";
            __resourceDictionary.Add("HintTypeToImageConverter", __rdHintTypeToImageConverter0);
            __resourceDictionary.Add("HintAlignmentToHorizontalAlignmentConverter", __rdHintAlignmentToHorizontalAlignmentConverter);
            __resourceDictionary.Add("HintAlignmentToMarginAlignmentConverter", __rdHintAlignmentToMarginAlignmentConverter);
            __resourceDictionary.Add("ImageUrlConverter", __rdImageUrlConverter);
            __resourceDictionary.Add("BoolToOpacityConverter", __rdBoolToOpacityConverter);
            __resourceDictionary.Add("PaymentMethodToImageConverter", __rdPaymentMethodToImageConverter);
            __resourceDictionary.Add("StringToStyleConverter", __rdStringToStyleConverter);
            __resourceDictionary.Add("ImageAspectToHeightConverter", __rdImageAspectToHeightConverter);
            __resourceDictionary.Add("StringToEvenlySplitInTwoLinesConverter", __rdStringToEvenlySplitInTwoLinesConverter);
            __resourceDictionary.Add("AddressTypeImageConverter", __rdAddressTypeImageConverter);
            __rdAddressTypeImageConverterForAddressList.ForAddressList = true;
            __resourceDictionary.Add("AddressTypeImageConverterForAddressList", __rdAddressTypeImageConverterForAddressList);
            __resourceDictionary.Add("AddressTypeHasDefaultBillingAddressConverter", __rdAddressTypeHasDefaultBillingAddressConverter);
            var __root16 = __rdJaldazoCarouselWithText;
            var __parentValues17 = new object[] { __rdJaldazoCarouselWithText, __resourceDictionary };
            var __loader16 = new JaldazoCarouselWithTextLoader { parentValues = __parentValues17, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root16).LoadTemplate = __loader16.LoadDataTemplate;
            __resourceDictionary.Add("JaldazoCarouselWithText", __rdJaldazoCarouselWithText);
            var __root20 = __rdJaldazoCarouselWithOnlyImages;
            var __parentValues21 = new object[] { __rdJaldazoCarouselWithOnlyImages, __resourceDictionary };
            var __loader20 = new JaldazoCarouselWithOnlyImagesLoader { parentValues = __parentValues21, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root20).LoadTemplate = __loader20.LoadDataTemplate;
            __resourceDictionary.Add("JaldazoCarouselWithOnlyImages", __rdJaldazoCarouselWithOnlyImages);
            var __root24 = __rdDefaultRowViewModelTemplate;
            var __parentValues25 = new object[] { __rdDefaultRowViewModelTemplate, __resourceDictionary };
            var __loader24 = new DefaultRowViewModelTemplateLoader { parentValues = __parentValues25, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root24).LoadTemplate = __loader24.LoadDataTemplate;
            __resourceDictionary.Add("defaultRowViewModelTemplate", __rdDefaultRowViewModelTemplate);
            var __root28 = __rdHeadRowViewModelTemplate;
            var __parentValues29 = new object[] { __rdHeadRowViewModelTemplate, __resourceDictionary };
            var __loader28 = new HeadRowViewModelTemplateLoader { parentValues = __parentValues29, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root28).LoadTemplate = __loader28.LoadDataTemplate;
            __resourceDictionary.Add("headRowViewModelTemplate", __rdHeadRowViewModelTemplate);
            var __root32 = __rdVariationSelectionDataTemplate;
            var __parentValues33 = new object[] { __rdVariationSelectionDataTemplate, __resourceDictionary };
            var __loader32 = new VariationSelectionDataTemplateLoader { parentValues = __parentValues33, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root32).LoadTemplate = __loader32.LoadDataTemplate;
            __resourceDictionary.Add("variationSelectionDataTemplate", __rdVariationSelectionDataTemplate);
            var __root36 = __rdPaymentMethodsDataTemplate;
            var __parentValues37 = new object[] { __rdPaymentMethodsDataTemplate, __resourceDictionary };
            var __loader36 = new PaymentMethodsDataTemplateLoader { parentValues = __parentValues37, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root36).LoadTemplate = __loader36.LoadDataTemplate;
            __resourceDictionary.Add("PaymentMethodsDataTemplate", __rdPaymentMethodsDataTemplate);
            var __root40 = __rdProductTemplate;
            var __parentValues41 = new object[] { __rdProductTemplate, __resourceDictionary };
            var __loader40 = new ProductTemplateLoader { parentValues = __parentValues41, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root40).LoadTemplate = __loader40.LoadDataTemplate;
            __resourceDictionary.Add("productTemplate", __rdProductTemplate);
            var __root44 = __rdTwoProductTemplate;
            var __parentValues45 = new object[] { __rdTwoProductTemplate, __resourceDictionary };
            var __loader44 = new TwoProductTemplateLoader { parentValues = __parentValues45, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root44).LoadTemplate = __loader44.LoadDataTemplate;
            __resourceDictionary.Add("twoProductTemplate", __rdTwoProductTemplate);
            var __root48 = __rdMenuRowTemplate;
            var __parentValues49 = new object[] { __rdMenuRowTemplate, __resourceDictionary };
            var __loader48 = new MenuRowTemplateLoader { parentValues = __parentValues49, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root48).LoadTemplate = __loader48.LoadDataTemplate;
            __resourceDictionary.Add("MenuRowTemplate", __rdMenuRowTemplate);
            var __root52 = __rdProductCarouselTemplate;
            var __parentValues53 = new object[] { __rdProductCarouselTemplate, __resourceDictionary };
            var __loader52 = new ProductCarouselTemplateLoader { parentValues = __parentValues53, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root52).LoadTemplate = __loader52.LoadDataTemplate;
            __resourceDictionary.Add("productCarouselTemplate", __rdProductCarouselTemplate);
            var __root56 = __rdImageCourouselTemplateBindingContext;
            var __parentValues57 = new object[] { __rdImageCourouselTemplateBindingContext, __resourceDictionary };
            var __loader56 = new ImageCourouselTemplateLoader { parentValues = __parentValues57, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root56).LoadTemplate = __loader56.LoadDataTemplate;
            __resourceDictionary.Add("imageCourouselTemplate", __rdImageCourouselTemplateBindingContext);
            var __root60 = __rdProductSliderTemplate;
            var __parentValues61 = new object[] { __rdProductSliderTemplate, __resourceDictionary };
            var __loader60 = new ProductSliderTemplateLoader { parentValues = __parentValues61, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root60).LoadTemplate = __loader60.LoadDataTemplate;
            __resourceDictionary.Add("productSliderTemplate", __rdProductSliderTemplate);
            var __root64 = __rdButtonSliderTemplate;
            var __parentValues65 = new object[] { __rdButtonSliderTemplate, __resourceDictionary };
            var __loader64 = new ButtonSliderTemplateLoader { parentValues = __parentValues65, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root64).LoadTemplate = __loader64.LoadDataTemplate;
            __resourceDictionary.Add("buttonSliderTemplate", __rdButtonSliderTemplate);
            var __root68 = __rdButtonTemplate;
            var __parentValues69 = new object[] { __rdButtonTemplate, __resourceDictionary };
            var __loader68 = new ButtonTemplateLoader { parentValues = __parentValues69, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root68).LoadTemplate = __loader68.LoadDataTemplate;
            __resourceDictionary.Add("buttonTemplate", __rdButtonTemplate);
            var __root72 = __rdMultiLineTextTemplate;
            var __parentValues73 = new object[] { __rdMultiLineTextTemplate, __resourceDictionary };
            var __loader72 = new MultiLineTextTemplateLoader { parentValues = __parentValues73, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root72).LoadTemplate = __loader72.LoadDataTemplate;
            __resourceDictionary.Add("multiLineTextTemplate", __rdMultiLineTextTemplate);
            var __root76 = __rdImageTextSliderTemplate;
            var __parentValues77 = new object[] { __rdImageTextSliderTemplate, __resourceDictionary };
            var __loader76 = new ImageTextSliderTemplateLoader { parentValues = __parentValues77, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root76).LoadTemplate = __loader76.LoadDataTemplate;
            __resourceDictionary.Add("imageTextSliderTemplate", __rdImageTextSliderTemplate);
            var __root80 = __rdImageTextSliderLargeTemplate;
            var __parentValues81 = new object[] { __rdImageTextSliderLargeTemplate, __resourceDictionary };
            var __loader80 = new ImageTextSliderLargeTemplateLoader { parentValues = __parentValues81, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root80).LoadTemplate = __loader80.LoadDataTemplate;
            __resourceDictionary.Add("imageTextSliderLargeTemplate", __rdImageTextSliderLargeTemplate);
            var __root84 = __rdTwoImageColumnsListTemplate;
            var __parentValues85 = new object[] { __rdTwoImageColumnsListTemplate, __resourceDictionary };
            var __loader84 = new TwoImageColumnsListTemplateLoader { parentValues = __parentValues85, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root84).LoadTemplate = __loader84.LoadDataTemplate;
            __resourceDictionary.Add("twoImageColumnsListTemplate", __rdTwoImageColumnsListTemplate);
            var __root88 = __rdOrderStateTemplateTemplate;
            var __parentValues89 = new object[] { __rdOrderStateTemplateTemplate, __resourceDictionary };
            var __loader88 = new OrderStateTemplateTemplateLoader { parentValues = __parentValues89, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root88).LoadTemplate = __loader88.LoadDataTemplate;
            __resourceDictionary.Add("orderStateTemplateTemplate", __rdOrderStateTemplateTemplate);
            var __root92 = __rdMediaTeaserTemplate;
            var __parentValues93 = new object[] { __rdMediaTeaserTemplate, __resourceDictionary };
            var __loader92 = new MediaTeaserTemplateLoader { parentValues = __parentValues93, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root92).LoadTemplate = __loader92.LoadDataTemplate;
            __resourceDictionary.Add("mediaTeaserTemplate", __rdMediaTeaserTemplate);
            var __root96 = __rdMediaTeaserFullTemplate;
            var __parentValues97 = new object[] { __rdMediaTeaserFullTemplate, __resourceDictionary };
            var __loader96 = new MediaTeaserFullTemplateLoader { parentValues = __parentValues97, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root96).LoadTemplate = __loader96.LoadDataTemplate;
            __resourceDictionary.Add("mediaTeaserFullTemplate", __rdMediaTeaserFullTemplate);
            var __root100 = __rdImageTemplate;
            var __parentValues101 = new object[] { __rdImageTemplate, __resourceDictionary };
            var __loader100 = new ImageTemplateLoader { parentValues = __parentValues101, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root100).LoadTemplate = __loader100.LoadDataTemplate;
            __resourceDictionary.Add("imageTemplate", __rdImageTemplate);
            var __root104 = __rdTransparentAreaTempate;
            var __parentValues105 = new object[] { __rdTransparentAreaTempate, __resourceDictionary };
            var __loader104 = new TransparentAreaTempateLoader { parentValues = __parentValues105, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root104).LoadTemplate = __loader104.LoadDataTemplate;
            __resourceDictionary.Add("transparentAreaTempate", __rdTransparentAreaTempate);
            var __root108 = __rdFilterControlTemplate;
            var __parentValues109 = new object[] { __rdFilterControlTemplate, __resourceDictionary };
            var __loader108 = new FilterControlTemplateLoader { parentValues = __parentValues109, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root108).LoadTemplate = __loader108.LoadDataTemplate;
            __resourceDictionary.Add("filterControl", __rdFilterControlTemplate);
            var __root112 = __rdSearchBarTemplate;
            var __parentValues113 = new object[] { __rdSearchBarTemplate, __resourceDictionary };
            var __loader112 = new SearchBarTemplateLoader { parentValues = __parentValues113, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root112).LoadTemplate = __loader112.LoadDataTemplate;
            __resourceDictionary.Add("searchBarTemplate", __rdSearchBarTemplate);
            var __root116 = __rdNoResultsFoundTemplate;
            var __parentValues117 = new object[] { __rdNoResultsFoundTemplate, __resourceDictionary };
            var __loader116 = new NoResultsFoundTemplateLoader { parentValues = __parentValues117, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root116).LoadTemplate = __loader116.LoadDataTemplate;
            __resourceDictionary.Add("NoResultsFoundTemplate", __rdNoResultsFoundTemplate);
            var __rdLandingPageTemplateSelectorValueTargetProvider = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("ButtonSliderTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdButtonSliderTemplateStaticResourceExtensionrdButtonSliderTemplateXamlServiceProvider11 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdButtonSliderTemplateStaticResourceExtensionrdButtonSliderTemplateXamlServiceProvider11.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider);
            __rdLandingPageTemplateSelectorrdButtonSliderTemplateStaticResourceExtensionrdButtonSliderTemplateXamlServiceProvider11.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider);
            __rdLandingPageTemplateSelectorrdButtonSliderTemplateStaticResourceExtensionrdButtonSliderTemplateXamlServiceProvider11.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdButtonSliderTemplateStaticResourceExtensionrdButtonSliderTemplateXamlServiceProvider11.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(794, 5)));
            var __rdLandingPageTemplateSelectorrdButtonSliderTemplateStaticResourceExtensionrdButtonSliderTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "buttonSliderTemplate"
            };
            var __rdLandingPageTemplateSelectorrdButtonSliderTemplateValue = __rdLandingPageTemplateSelectorrdButtonSliderTemplateStaticResourceExtensionrdButtonSliderTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdButtonSliderTemplateStaticResourceExtensionrdButtonSliderTemplateXamlServiceProvider11);
            __rdLandingPageTemplateSelector.ButtonSliderTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdButtonSliderTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider0 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("ButtonTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdButtonTemplateStaticResourceExtensionrdButtonTemplateXamlServiceProvider12 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdButtonTemplateStaticResourceExtensionrdButtonTemplateXamlServiceProvider12.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider0);
            __rdLandingPageTemplateSelectorrdButtonTemplateStaticResourceExtensionrdButtonTemplateXamlServiceProvider12.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider0);
            __rdLandingPageTemplateSelectorrdButtonTemplateStaticResourceExtensionrdButtonTemplateXamlServiceProvider12.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdButtonTemplateStaticResourceExtensionrdButtonTemplateXamlServiceProvider12.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(795, 5)));
            var __rdLandingPageTemplateSelectorrdButtonTemplateStaticResourceExtensionrdButtonTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "buttonTemplate"
            };
            var __rdLandingPageTemplateSelectorrdButtonTemplateValue = __rdLandingPageTemplateSelectorrdButtonTemplateStaticResourceExtensionrdButtonTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdButtonTemplateStaticResourceExtensionrdButtonTemplateXamlServiceProvider12);
            __rdLandingPageTemplateSelector.ButtonTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdButtonTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider1 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("DefaultRowViewModelTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateStaticResourceExtensionrdDefaultRowViewModelTemplateXamlServiceProvider13 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateStaticResourceExtensionrdDefaultRowViewModelTemplateXamlServiceProvider13.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider1);
            __rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateStaticResourceExtensionrdDefaultRowViewModelTemplateXamlServiceProvider13.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider1);
            __rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateStaticResourceExtensionrdDefaultRowViewModelTemplateXamlServiceProvider13.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateStaticResourceExtensionrdDefaultRowViewModelTemplateXamlServiceProvider13.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(796, 5)));
            var __rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateStaticResourceExtensionrdDefaultRowViewModelTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "defaultRowViewModelTemplate"
            };
            var __rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateValue = __rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateStaticResourceExtensionrdDefaultRowViewModelTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateStaticResourceExtensionrdDefaultRowViewModelTemplateXamlServiceProvider13);
            __rdLandingPageTemplateSelector.DefaultRowViewModelTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdDefaultRowViewModelTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider2 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("FilterControlTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdFilterControlStaticResourceExtensionrdFilterControlXamlServiceProvider14 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdFilterControlStaticResourceExtensionrdFilterControlXamlServiceProvider14.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider2);
            __rdLandingPageTemplateSelectorrdFilterControlStaticResourceExtensionrdFilterControlXamlServiceProvider14.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider2);
            __rdLandingPageTemplateSelectorrdFilterControlStaticResourceExtensionrdFilterControlXamlServiceProvider14.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdFilterControlStaticResourceExtensionrdFilterControlXamlServiceProvider14.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(797, 5)));
            var __rdLandingPageTemplateSelectorrdFilterControlStaticResourceExtensionrdFilterControl = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "filterControl"
            };
            var __rdLandingPageTemplateSelectorrdFilterControlValue = __rdLandingPageTemplateSelectorrdFilterControlStaticResourceExtensionrdFilterControl.ProvideValue(__rdLandingPageTemplateSelectorrdFilterControlStaticResourceExtensionrdFilterControlXamlServiceProvider14);
            __rdLandingPageTemplateSelector.FilterControlTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdFilterControlValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider3 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("ImageCourouselTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdImageCourouselTemplateStaticResourceExtensionrdImageCourouselTemplateXamlServiceProvider15 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdImageCourouselTemplateStaticResourceExtensionrdImageCourouselTemplateXamlServiceProvider15.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider3);
            __rdLandingPageTemplateSelectorrdImageCourouselTemplateStaticResourceExtensionrdImageCourouselTemplateXamlServiceProvider15.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider3);
            __rdLandingPageTemplateSelectorrdImageCourouselTemplateStaticResourceExtensionrdImageCourouselTemplateXamlServiceProvider15.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdImageCourouselTemplateStaticResourceExtensionrdImageCourouselTemplateXamlServiceProvider15.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(798, 5)));
            var __rdLandingPageTemplateSelectorrdImageCourouselTemplateStaticResourceExtensionrdImageCourouselTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "imageCourouselTemplate"
            };
            var __rdLandingPageTemplateSelectorrdImageCourouselTemplateValue = __rdLandingPageTemplateSelectorrdImageCourouselTemplateStaticResourceExtensionrdImageCourouselTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdImageCourouselTemplateStaticResourceExtensionrdImageCourouselTemplateXamlServiceProvider15);
            __rdLandingPageTemplateSelector.ImageCourouselTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdImageCourouselTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider4 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("ImageTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdImageTemplateStaticResourceExtensionrdImageTemplateXamlServiceProvider16 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdImageTemplateStaticResourceExtensionrdImageTemplateXamlServiceProvider16.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider4);
            __rdLandingPageTemplateSelectorrdImageTemplateStaticResourceExtensionrdImageTemplateXamlServiceProvider16.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider4);
            __rdLandingPageTemplateSelectorrdImageTemplateStaticResourceExtensionrdImageTemplateXamlServiceProvider16.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdImageTemplateStaticResourceExtensionrdImageTemplateXamlServiceProvider16.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(799, 5)));
            var __rdLandingPageTemplateSelectorrdImageTemplateStaticResourceExtensionrdImageTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "imageTemplate"
            };
            var __rdLandingPageTemplateSelectorrdImageTemplateValue = __rdLandingPageTemplateSelectorrdImageTemplateStaticResourceExtensionrdImageTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdImageTemplateStaticResourceExtensionrdImageTemplateXamlServiceProvider16);
            __rdLandingPageTemplateSelector.ImageTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdImageTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider5 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("ImageTextSliderLargeTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateStaticResourceExtensionrdImageTextSliderLargeTemplateXamlServiceProvider17 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateStaticResourceExtensionrdImageTextSliderLargeTemplateXamlServiceProvider17.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider5);
            __rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateStaticResourceExtensionrdImageTextSliderLargeTemplateXamlServiceProvider17.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider5);
            __rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateStaticResourceExtensionrdImageTextSliderLargeTemplateXamlServiceProvider17.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateStaticResourceExtensionrdImageTextSliderLargeTemplateXamlServiceProvider17.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(800, 5)));
            var __rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateStaticResourceExtensionrdImageTextSliderLargeTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "imageTextSliderLargeTemplate"
            };
            var __rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateValue = __rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateStaticResourceExtensionrdImageTextSliderLargeTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateStaticResourceExtensionrdImageTextSliderLargeTemplateXamlServiceProvider17);
            __rdLandingPageTemplateSelector.ImageTextSliderLargeTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdImageTextSliderLargeTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider6 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("ImageTextSliderTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdImageTextSliderTemplateStaticResourceExtensionrdImageTextSliderTemplateXamlServiceProvider18 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdImageTextSliderTemplateStaticResourceExtensionrdImageTextSliderTemplateXamlServiceProvider18.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider6);
            __rdLandingPageTemplateSelectorrdImageTextSliderTemplateStaticResourceExtensionrdImageTextSliderTemplateXamlServiceProvider18.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider6);
            __rdLandingPageTemplateSelectorrdImageTextSliderTemplateStaticResourceExtensionrdImageTextSliderTemplateXamlServiceProvider18.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdImageTextSliderTemplateStaticResourceExtensionrdImageTextSliderTemplateXamlServiceProvider18.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(801, 5)));
            var __rdLandingPageTemplateSelectorrdImageTextSliderTemplateStaticResourceExtensionrdImageTextSliderTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "imageTextSliderTemplate"
            };
            var __rdLandingPageTemplateSelectorrdImageTextSliderTemplateValue = __rdLandingPageTemplateSelectorrdImageTextSliderTemplateStaticResourceExtensionrdImageTextSliderTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdImageTextSliderTemplateStaticResourceExtensionrdImageTextSliderTemplateXamlServiceProvider18);
            __rdLandingPageTemplateSelector.ImageTextSliderTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdImageTextSliderTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider7 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("MediaTeaserFullTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateStaticResourceExtensionrdMediaTeaserFullTemplateXamlServiceProvider19 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateStaticResourceExtensionrdMediaTeaserFullTemplateXamlServiceProvider19.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider7);
            __rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateStaticResourceExtensionrdMediaTeaserFullTemplateXamlServiceProvider19.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider7);
            __rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateStaticResourceExtensionrdMediaTeaserFullTemplateXamlServiceProvider19.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateStaticResourceExtensionrdMediaTeaserFullTemplateXamlServiceProvider19.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(802, 5)));
            var __rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateStaticResourceExtensionrdMediaTeaserFullTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "mediaTeaserFullTemplate"
            };
            var __rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateValue = __rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateStaticResourceExtensionrdMediaTeaserFullTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateStaticResourceExtensionrdMediaTeaserFullTemplateXamlServiceProvider19);
            __rdLandingPageTemplateSelector.MediaTeaserFullTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdMediaTeaserFullTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider8 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("MediaTeaserTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdMediaTeaserTemplateStaticResourceExtensionrdMediaTeaserTemplateXamlServiceProvider20 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdMediaTeaserTemplateStaticResourceExtensionrdMediaTeaserTemplateXamlServiceProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider8);
            __rdLandingPageTemplateSelectorrdMediaTeaserTemplateStaticResourceExtensionrdMediaTeaserTemplateXamlServiceProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider8);
            __rdLandingPageTemplateSelectorrdMediaTeaserTemplateStaticResourceExtensionrdMediaTeaserTemplateXamlServiceProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdMediaTeaserTemplateStaticResourceExtensionrdMediaTeaserTemplateXamlServiceProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(803, 5)));
            var __rdLandingPageTemplateSelectorrdMediaTeaserTemplateStaticResourceExtensionrdMediaTeaserTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "mediaTeaserTemplate"
            };
            var __rdLandingPageTemplateSelectorrdMediaTeaserTemplateValue = __rdLandingPageTemplateSelectorrdMediaTeaserTemplateStaticResourceExtensionrdMediaTeaserTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdMediaTeaserTemplateStaticResourceExtensionrdMediaTeaserTemplateXamlServiceProvider20);
            __rdLandingPageTemplateSelector.MediaTeaserTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdMediaTeaserTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider9 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("MenuRowTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdMenuRowTemplateStaticResourceExtensionrdMenuRowTemplateXamlServiceProvider21 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdMenuRowTemplateStaticResourceExtensionrdMenuRowTemplateXamlServiceProvider21.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider9);
            __rdLandingPageTemplateSelectorrdMenuRowTemplateStaticResourceExtensionrdMenuRowTemplateXamlServiceProvider21.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider9);
            __rdLandingPageTemplateSelectorrdMenuRowTemplateStaticResourceExtensionrdMenuRowTemplateXamlServiceProvider21.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdMenuRowTemplateStaticResourceExtensionrdMenuRowTemplateXamlServiceProvider21.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(804, 5)));
            var __rdLandingPageTemplateSelectorrdMenuRowTemplateStaticResourceExtensionrdMenuRowTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "MenuRowTemplate"
            };
            var __rdLandingPageTemplateSelectorrdMenuRowTemplateValue = __rdLandingPageTemplateSelectorrdMenuRowTemplateStaticResourceExtensionrdMenuRowTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdMenuRowTemplateStaticResourceExtensionrdMenuRowTemplateXamlServiceProvider21);
            __rdLandingPageTemplateSelector.MenuRowTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdMenuRowTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider10 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("MultiLineTextTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdMultiLineTextTemplateStaticResourceExtensionrdMultiLineTextTemplateXamlServiceProvider22 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdMultiLineTextTemplateStaticResourceExtensionrdMultiLineTextTemplateXamlServiceProvider22.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider10);
            __rdLandingPageTemplateSelectorrdMultiLineTextTemplateStaticResourceExtensionrdMultiLineTextTemplateXamlServiceProvider22.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider10);
            __rdLandingPageTemplateSelectorrdMultiLineTextTemplateStaticResourceExtensionrdMultiLineTextTemplateXamlServiceProvider22.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdMultiLineTextTemplateStaticResourceExtensionrdMultiLineTextTemplateXamlServiceProvider22.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(805, 5)));
            var __rdLandingPageTemplateSelectorrdMultiLineTextTemplateStaticResourceExtensionrdMultiLineTextTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "multiLineTextTemplate"
            };
            var __rdLandingPageTemplateSelectorrdMultiLineTextTemplateValue = __rdLandingPageTemplateSelectorrdMultiLineTextTemplateStaticResourceExtensionrdMultiLineTextTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdMultiLineTextTemplateStaticResourceExtensionrdMultiLineTextTemplateXamlServiceProvider22);
            __rdLandingPageTemplateSelector.MultiLineTextTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdMultiLineTextTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider11 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("NoResultsFoundTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdNoResultsFoundTemplateStaticResourceExtensionrdNoResultsFoundTemplateXamlServiceProvider23 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdNoResultsFoundTemplateStaticResourceExtensionrdNoResultsFoundTemplateXamlServiceProvider23.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider11);
            __rdLandingPageTemplateSelectorrdNoResultsFoundTemplateStaticResourceExtensionrdNoResultsFoundTemplateXamlServiceProvider23.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider11);
            __rdLandingPageTemplateSelectorrdNoResultsFoundTemplateStaticResourceExtensionrdNoResultsFoundTemplateXamlServiceProvider23.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdNoResultsFoundTemplateStaticResourceExtensionrdNoResultsFoundTemplateXamlServiceProvider23.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(806, 5)));
            var __rdLandingPageTemplateSelectorrdNoResultsFoundTemplateStaticResourceExtensionrdNoResultsFoundTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "NoResultsFoundTemplate"
            };
            var __rdLandingPageTemplateSelectorrdNoResultsFoundTemplateValue = __rdLandingPageTemplateSelectorrdNoResultsFoundTemplateStaticResourceExtensionrdNoResultsFoundTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdNoResultsFoundTemplateStaticResourceExtensionrdNoResultsFoundTemplateXamlServiceProvider23);
            __rdLandingPageTemplateSelector.NoResultsFoundTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdNoResultsFoundTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider12 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("OrderStateTemplateTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateStaticResourceExtensionrdOrderStateTemplateTemplateXamlServiceProvider24 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateStaticResourceExtensionrdOrderStateTemplateTemplateXamlServiceProvider24.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider12);
            __rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateStaticResourceExtensionrdOrderStateTemplateTemplateXamlServiceProvider24.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider12);
            __rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateStaticResourceExtensionrdOrderStateTemplateTemplateXamlServiceProvider24.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateStaticResourceExtensionrdOrderStateTemplateTemplateXamlServiceProvider24.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(807, 5)));
            var __rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateStaticResourceExtensionrdOrderStateTemplateTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "orderStateTemplateTemplate"
            };
            var __rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateValue = __rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateStaticResourceExtensionrdOrderStateTemplateTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateStaticResourceExtensionrdOrderStateTemplateTemplateXamlServiceProvider24);
            __rdLandingPageTemplateSelector.OrderStateTemplateTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdOrderStateTemplateTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider13 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("ProductCarouselTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdProductCarouselTemplateStaticResourceExtensionrdProductCarouselTemplateXamlServiceProvider25 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdProductCarouselTemplateStaticResourceExtensionrdProductCarouselTemplateXamlServiceProvider25.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider13);
            __rdLandingPageTemplateSelectorrdProductCarouselTemplateStaticResourceExtensionrdProductCarouselTemplateXamlServiceProvider25.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider13);
            __rdLandingPageTemplateSelectorrdProductCarouselTemplateStaticResourceExtensionrdProductCarouselTemplateXamlServiceProvider25.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdProductCarouselTemplateStaticResourceExtensionrdProductCarouselTemplateXamlServiceProvider25.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(808, 5)));
            var __rdLandingPageTemplateSelectorrdProductCarouselTemplateStaticResourceExtensionrdProductCarouselTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "productCarouselTemplate"
            };
            var __rdLandingPageTemplateSelectorrdProductCarouselTemplateValue = __rdLandingPageTemplateSelectorrdProductCarouselTemplateStaticResourceExtensionrdProductCarouselTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdProductCarouselTemplateStaticResourceExtensionrdProductCarouselTemplateXamlServiceProvider25);
            __rdLandingPageTemplateSelector.ProductCarouselTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdProductCarouselTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider14 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("ProductSliderTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdProductSliderTemplateStaticResourceExtensionrdProductSliderTemplateXamlServiceProvider26 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdProductSliderTemplateStaticResourceExtensionrdProductSliderTemplateXamlServiceProvider26.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider14);
            __rdLandingPageTemplateSelectorrdProductSliderTemplateStaticResourceExtensionrdProductSliderTemplateXamlServiceProvider26.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider14);
            __rdLandingPageTemplateSelectorrdProductSliderTemplateStaticResourceExtensionrdProductSliderTemplateXamlServiceProvider26.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdProductSliderTemplateStaticResourceExtensionrdProductSliderTemplateXamlServiceProvider26.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(809, 5)));
            var __rdLandingPageTemplateSelectorrdProductSliderTemplateStaticResourceExtensionrdProductSliderTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "productSliderTemplate"
            };
            var __rdLandingPageTemplateSelectorrdProductSliderTemplateValue = __rdLandingPageTemplateSelectorrdProductSliderTemplateStaticResourceExtensionrdProductSliderTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdProductSliderTemplateStaticResourceExtensionrdProductSliderTemplateXamlServiceProvider26);
            __rdLandingPageTemplateSelector.ProductSliderTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdProductSliderTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider15 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("ProductTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdProductTemplateStaticResourceExtensionrdProductTemplateXamlServiceProvider27 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdProductTemplateStaticResourceExtensionrdProductTemplateXamlServiceProvider27.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider15);
            __rdLandingPageTemplateSelectorrdProductTemplateStaticResourceExtensionrdProductTemplateXamlServiceProvider27.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider15);
            __rdLandingPageTemplateSelectorrdProductTemplateStaticResourceExtensionrdProductTemplateXamlServiceProvider27.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdProductTemplateStaticResourceExtensionrdProductTemplateXamlServiceProvider27.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(810, 5)));
            var __rdLandingPageTemplateSelectorrdProductTemplateStaticResourceExtensionrdProductTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "productTemplate"
            };
            var __rdLandingPageTemplateSelectorrdProductTemplateValue = __rdLandingPageTemplateSelectorrdProductTemplateStaticResourceExtensionrdProductTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdProductTemplateStaticResourceExtensionrdProductTemplateXamlServiceProvider27);
            __rdLandingPageTemplateSelector.ProductTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdProductTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider16 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("SearchBarTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdSearchBarTemplateStaticResourceExtensionrdSearchBarTemplateXamlServiceProvider28 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdSearchBarTemplateStaticResourceExtensionrdSearchBarTemplateXamlServiceProvider28.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider16);
            __rdLandingPageTemplateSelectorrdSearchBarTemplateStaticResourceExtensionrdSearchBarTemplateXamlServiceProvider28.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider16);
            __rdLandingPageTemplateSelectorrdSearchBarTemplateStaticResourceExtensionrdSearchBarTemplateXamlServiceProvider28.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdSearchBarTemplateStaticResourceExtensionrdSearchBarTemplateXamlServiceProvider28.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(811, 5)));
            var __rdLandingPageTemplateSelectorrdSearchBarTemplateStaticResourceExtensionrdSearchBarTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "searchBarTemplate"
            };
            var __rdLandingPageTemplateSelectorrdSearchBarTemplateValue = __rdLandingPageTemplateSelectorrdSearchBarTemplateStaticResourceExtensionrdSearchBarTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdSearchBarTemplateStaticResourceExtensionrdSearchBarTemplateXamlServiceProvider28);
            __rdLandingPageTemplateSelector.SearchBarTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdSearchBarTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider17 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("TransparentAreaTempate"), nameScope);
            var __rdLandingPageTemplateSelectorrdTransparentAreaTempateStaticResourceExtensionrdTransparentAreaTempateXamlServiceProvider29 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdTransparentAreaTempateStaticResourceExtensionrdTransparentAreaTempateXamlServiceProvider29.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider17);
            __rdLandingPageTemplateSelectorrdTransparentAreaTempateStaticResourceExtensionrdTransparentAreaTempateXamlServiceProvider29.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider17);
            __rdLandingPageTemplateSelectorrdTransparentAreaTempateStaticResourceExtensionrdTransparentAreaTempateXamlServiceProvider29.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdTransparentAreaTempateStaticResourceExtensionrdTransparentAreaTempateXamlServiceProvider29.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(812, 5)));
            var __rdLandingPageTemplateSelectorrdTransparentAreaTempateStaticResourceExtensionrdTransparentAreaTempate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "transparentAreaTempate"
            };
            var __rdLandingPageTemplateSelectorrdTransparentAreaTempateValue = __rdLandingPageTemplateSelectorrdTransparentAreaTempateStaticResourceExtensionrdTransparentAreaTempate.ProvideValue(__rdLandingPageTemplateSelectorrdTransparentAreaTempateStaticResourceExtensionrdTransparentAreaTempateXamlServiceProvider29);
            __rdLandingPageTemplateSelector.TransparentAreaTempate = (DataTemplate)__rdLandingPageTemplateSelectorrdTransparentAreaTempateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider18 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("TwoImageColumnsListTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateStaticResourceExtensionrdTwoImageColumnsListTemplateXamlServiceProvider30 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateStaticResourceExtensionrdTwoImageColumnsListTemplateXamlServiceProvider30.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider18);
            __rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateStaticResourceExtensionrdTwoImageColumnsListTemplateXamlServiceProvider30.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider18);
            __rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateStaticResourceExtensionrdTwoImageColumnsListTemplateXamlServiceProvider30.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateStaticResourceExtensionrdTwoImageColumnsListTemplateXamlServiceProvider30.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(813, 5)));
            var __rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateStaticResourceExtensionrdTwoImageColumnsListTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "twoImageColumnsListTemplate"
            };
            var __rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateValue = __rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateStaticResourceExtensionrdTwoImageColumnsListTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateStaticResourceExtensionrdTwoImageColumnsListTemplateXamlServiceProvider30);
            __rdLandingPageTemplateSelector.TwoImageColumnsListTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdTwoImageColumnsListTemplateValue;
            var __rdLandingPageTemplateSelectorValueTargetProvider19 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object [] {
                __rdLandingPageTemplateSelector,
                __resourceDictionary,
            }, typeof(Core.LandingPageTemplateSelector).GetRuntimeProperty("TwoProductTemplate"), nameScope);
            var __rdLandingPageTemplateSelectorrdTwoProductTemplateStaticResourceExtensionrdTwoProductTemplateXamlServiceProvider31 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            __rdLandingPageTemplateSelectorrdTwoProductTemplateStaticResourceExtensionrdTwoProductTemplateXamlServiceProvider31.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __rdLandingPageTemplateSelectorValueTargetProvider19);
            __rdLandingPageTemplateSelectorrdTwoProductTemplateStaticResourceExtensionrdTwoProductTemplateXamlServiceProvider31.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), __rdLandingPageTemplateSelectorValueTargetProvider19);
            __rdLandingPageTemplateSelectorrdTwoProductTemplateStaticResourceExtensionrdTwoProductTemplateXamlServiceProvider31.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(CreateXmlNamespaceResolver(), typeof(TemplatesResources).GetTypeInfo().Assembly));
            __rdLandingPageTemplateSelectorrdTwoProductTemplateStaticResourceExtensionrdTwoProductTemplateXamlServiceProvider31.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(814, 5)));
            var __rdLandingPageTemplateSelectorrdTwoProductTemplateStaticResourceExtensionrdTwoProductTemplate = new global::Xamarin.Forms.Xaml.StaticResourceExtension {
                Key = "twoProductTemplate"
            };
            var __rdLandingPageTemplateSelectorrdTwoProductTemplateValue = __rdLandingPageTemplateSelectorrdTwoProductTemplateStaticResourceExtensionrdTwoProductTemplate.ProvideValue(__rdLandingPageTemplateSelectorrdTwoProductTemplateStaticResourceExtensionrdTwoProductTemplateXamlServiceProvider31);
            __rdLandingPageTemplateSelector.TwoProductTemplate = (DataTemplate)__rdLandingPageTemplateSelectorrdTwoProductTemplateValue;
            __resourceDictionary.Add("LandingPageTemplateSelector", __rdLandingPageTemplateSelector);
            var __root120 = __rdDefaultBrandFooterTemplate;
            var __parentValues121 = new object[] { __rdDefaultBrandFooterTemplate, __resourceDictionary };
            var __loader120 = new DefaultBrandFooterTemplateLoader { parentValues = __parentValues121, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root120).LoadTemplate = __loader120.LoadDataTemplate;
            __resourceDictionary.Add("DefaultBrandFooterTemplate", __rdDefaultBrandFooterTemplate);
            var __root124 = __rdChanelBrandFooterTemplate;
            var __parentValues125 = new object[] { __rdChanelBrandFooterTemplate, __resourceDictionary };
            var __loader124 = new ChanelBrandFooterTemplateLoader { parentValues = __parentValues125, root = this };
            ((global::Xamarin.Forms.Internals.IDataTemplate)__root124).LoadTemplate = __loader124.LoadDataTemplate;
            __resourceDictionary.Add("ChanelBrandFooterTemplate", __rdChanelBrandFooterTemplate);
        }

        /// <summary>
        /// Loads the dictionary from the XAML that the resource loader or file provider supplies.
        /// </summary>
        private void __InitComponentRuntime() {
            this.LoadFromXaml(typeof(TemplatesResources));
        }

        /// <summary>
        /// Creates a new prefix-to-namespace map on each call. Each XamlTypeResolver built for a
        /// static-resource lookup receives one.
        /// </summary>
        private static global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver CreateXmlNamespaceResolver() {
            var resolver = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
            resolver.Add("", "http://xamarin.com/schemas/2014/forms");
            resolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
            resolver.Add("Converters", "clr-namespace:Jaldazo.XamarinApp.Converters;assembly=Jaldazo.XamarinApp");
            resolver.Add("Core", "clr-namespace:Jaldazo.XamarinApp.Core;assembly=Jaldazo.XamarinApp");
            resolver.Add("Effects", "clr-namespace:Jaldazo.XamarinApp.Effects;assembly=Jaldazo.XamarinApp");
            resolver.Add("Resources", "clr-namespace:Jaldazo.XamarinApp.Resources;assembly=Jaldazo.XamarinApp");
            resolver.Add("Rows", "clr-namespace:Jaldazo.XamarinApp.Controls.Rows;assembly=Jaldazo.XamarinApp");
            resolver.Add("ShippingProvider", "clr-namespace:Jaldazo.XamarinApp.ShippingProvider;assembly=Jaldazo.XamarinApp");
            resolver.Add("Ui", "clr-namespace:Jaldazo.Shop.ViewModels.Ui;assembly=Jaldazo.Shop.ViewModels");
            resolver.Add("ViewModels", "clr-namespace:Jaldazo.Shop.ViewModels;assembly=Jaldazo.Shop.ViewModels");
            resolver.Add("XamarinApp", "clr-namespace:Jaldazo.XamarinApp;assembly=Jaldazo.XamarinApp");
            resolver.Add("cc", "clr-namespace:Jaldazo.XamarinApp.Controls;assembly=Jaldazo.XamarinApp");
            resolver.Add("pm", "clr-namespace:Jaldazo.XamarinApp.ViewModels");
            resolver.Add("root", "clr-namespace:Jaldazo.XamarinApp");
            return resolver;
        }
    }
}
