// Stands in for the shop's web API: the shape of seed.json (catalogue, CMS rows, coupons, gift cards, texts) and the in-memory records.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Jaldazo.Stubs.ShopApi
{
    public class Seed
    {
        public string ImageBase { get; set; }
        public int CurrentAppVersion { get; set; }
        public string UpdateHeadline { get; set; }
        public string UpdateMessage { get; set; }
        public string UpdateButton { get; set; }
        public string HotlinePhoneNumber { get; set; }
        public decimal FreeShippingFrom { get; set; }
        public decimal GiftWrapPrice { get; set; }
        public int ReturnDays { get; set; }
        public string AboutHeading { get; set; }
        public string AboutText { get; set; }
        public decimal ReferralDiscount { get; set; }
        public List<SeedCategory> Categories { get; set; } = new();
        public List<SeedBrand> Brands { get; set; } = new();
        public List<SeedProduct> Products { get; set; } = new();
        public List<SeedIncentive> Incentives { get; set; } = new();
        public List<SeedRow> Dashboard { get; set; } = new();
        public List<SeedRow> DashboardPostOrder { get; set; } = new();
        public List<SeedLanding> LandingPages { get; set; } = new();
        public List<SeedRow> OrderConfirmServices { get; set; } = new();
        public List<SeedCoupon> Coupons { get; set; } = new();
        public List<SeedGiftCard> GiftCards { get; set; } = new();
        public List<SeedShipping> Shipping { get; set; } = new();
        public List<SeedPaymentGroup> PaymentGroups { get; set; } = new();
        public List<SeedPayment> ExpressPayments { get; set; } = new();
        public List<SeedAddressType> AddressTypes { get; set; } = new();
        public List<SeedPickupPoint> PickupPoints { get; set; } = new();
        public List<SeedUser> Users { get; set; } = new();
        public Dictionary<string, string> Texts { get; set; } = new();

        public static Seed Load(string path) => JsonConvert.DeserializeObject<Seed>(File.ReadAllText(path));
    }

    public class SeedCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? ParentId { get; set; }
        public string Image { get; set; }
    }

    public class SeedBrand
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
        public string Text { get; set; }
    }

    public class SeedProduct
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Line { get; set; }
        public int BrandId { get; set; }
        public List<int> CategoryIds { get; set; } = new();
        public string Text { get; set; }
        public string Ingredients { get; set; }
        public bool IsNew { get; set; }
        public int Sold { get; set; }
        public Dictionary<string, string> Attributes { get; set; } = new();
        public List<SeedRating> Ratings { get; set; } = new();
        public List<SeedVariation> Variations { get; set; } = new();
    }

    public class SeedVariation
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public decimal? OldPrice { get; set; }
        public string PricePer100 { get; set; }
        public int Stock { get; set; }
        public List<string> Images { get; set; } = new();
    }

    public class SeedRating
    {
        public string Author { get; set; }
        public int Stars { get; set; }
        public string Text { get; set; }
        public DateTime Date { get; set; }
    }

    public class SeedIncentive
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Image { get; set; }
        public int BrandId { get; set; }
        public decimal MinOrder { get; set; }
        public string GiftName { get; set; }
    }

    /// <summary>A CMS row: Type names the row view model; Link is a search (brand:ID, category:ID, landing:ID, product:ID, offers, new, text).</summary>
    public class SeedRow
    {
        public string Type { get; set; }
        public string Text { get; set; }
        public string Text2 { get; set; }
        public string Image { get; set; }
        public string Link { get; set; }
        public List<int> Products { get; set; } = new();
        public List<SeedRow> Items { get; set; } = new();
    }

    public class SeedLanding
    {
        public int Id { get; set; }
        public string HeaderText { get; set; }
        public string HeaderImage { get; set; }
        public List<SeedRow> Rows { get; set; } = new();
    }

    public class SeedCoupon
    {
        public string Code { get; set; }
        public decimal Percent { get; set; }
        public decimal Amount { get; set; }
        public decimal MinOrder { get; set; }
        public int? BrandId { get; set; }
        public bool NewCustomersOnly { get; set; }
        public bool OncePerCustomer { get; set; }
        public DateTime? ValidUntil { get; set; }
    }

    public class SeedGiftCard
    {
        public string Code { get; set; }
        public decimal Balance { get; set; }
    }

    public class SeedShipping
    {
        public string Type { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public bool IsExpress { get; set; }
        public bool CanCashOnDeliver { get; set; }
        public List<string> Countries { get; set; } = new();
    }

    public class SeedPaymentGroup
    {
        public string Name { get; set; }
        public List<SeedPayment> Methods { get; set; } = new();
    }

    public class SeedPayment
    {
        public string Method { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
    }

    public class SeedAddressType
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public List<string> Countries { get; set; } = new();
        public bool IsExpressAllowed { get; set; }
    }

    public class SeedPickupPoint
    {
        public string Kind { get; set; }
        public string Id { get; set; }
        public string Title { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string OpeningHours { get; set; }
    }

    public class SeedUser
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Forename { get; set; }
        public string Name { get; set; }
        public string Gender { get; set; }
        public List<SeedOrder> Orders { get; set; } = new();
    }

    /// <summary>An order the user placed before: variation id -> amount, days since ordered and sent.</summary>
    public class SeedOrder
    {
        public int DaysAgo { get; set; }
        public int? SentDaysAgo { get; set; }
        public string State { get; set; }
        public string Payment { get; set; }
        public string TrackingNumber { get; set; }
        public Dictionary<string, int> Lines { get; set; } = new();
        public Jaldazo.Shop.ViewModels.DefaultAddressViewModel Address { get; set; }
    }
}
