using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using FreshMvvm;
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Services;
using Xunit;

namespace Jaldazo.XamarinApp.Tests
{
    /// <summary>The start and the shop it loads.</summary>
    public class ShopStartTests
    {
        /// <summary>Stands for the service it is made for: CheckVersion answers an update notice, every other
        /// call is done at once; the calls are kept.</summary>
        public class UpdateNeeded : DispatchProxy
        {
            public static readonly List<string> Calls = new List<string>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                lock (Calls)
                    Calls.Add(method.Name + "(" + string.Join(",", args) + ")");
                return method.Name == nameof(IApiDataService.CheckVersion) ? Task.FromResult(new ApiVersionCheck()) : Task.CompletedTask;
            }
        }

        /// <summary>When the server asks for an update, the texts and shop data are loaded all the same: the
        /// app shows the notice over its pages, which read them. A task taken before the load ends with it.</summary>
        [Fact]
        public async Task AnUpdateNoticeStillLoadsTheAppContext()
        {
            FreshIOC.Container.Register(DispatchProxy.Create<IApiDataService, UpdateNeeded>());
            FreshIOC.Container.Register(DispatchProxy.Create<IApplicationContext, UpdateNeeded>());

            var takenBefore = StartupWorkflow.Instance.LoadInitialDataFinishedTask;
            await StartupWorkflow.Instance.LoadInitialData();

            Assert.True(takenBefore.IsCompleted);
            Assert.NotNull((await StartupWorkflow.Instance.LoadInitialDataFinishedTask).VersionCheck);
            Assert.Contains("Init(" + StartupWorkflow.Instance.LanguageId + ")", UpdateNeeded.Calls);
        }

        /// <summary>Each shop's country token is its language code's name; the UK shop's is gb, and the
        /// international shop falls back to de.</summary>
        [Fact]
        public void CountryTokensFollowTheLanguageCodes()
        {
            foreach (ELanguageCodes code in Enum.GetValues(typeof(ELanguageCodes)))
                Assert.Equal(code == ELanguageCodes.uk ? "gb" : code == ELanguageCodes.en ? "de" : code.ToString(),
                    new ApiShopConfiguration { LanguageId = (int)code }.CountryToken);
        }
    }
}
