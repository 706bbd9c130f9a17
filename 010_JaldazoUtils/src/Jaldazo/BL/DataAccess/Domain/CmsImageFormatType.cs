/*
 * Flag values for CMS image formats, each with a numeric id string as its Description. Every
 * member is one bit, so formats can be combined into one value.
 */
using System;
using System.ComponentModel;

namespace Jaldazo.BL.DataAccess.Domain
{
   [FlagsAttribute]
   public enum CmsImageFormatType
   {
      /// <summary>
      /// The Description id is not the flag value: Original is 1 in both, but W760J75 has value 4
      /// and Description "3".
      /// </summary>
      [Description("1")]
      Original = 1,
      [Description("2")]
      MaxW110MaxH46JP = 2,
      [Description("3")]
      W760J75 = 4,
      [Description("4")]
      SQ170J75F = 8,
      [Description("5")]
      SQ300J75F = 16,
      [Description("6")]
      SQ700J75F = 32,
      [Description("7")]
      SQ900J75F = 64,
      [Description("8")]
      MaxW260MaxH68JP = 128,
      [Description("9")]
      MaxW110MaxH46JP_AT2x = 256,
      [Description("10")]
      VariableWJ75 = 512,
      [Description("11")]
      W120J75 = 1024,
      [Description("12")]
      W230J75 = 2048,
      [Description("13")]
      SQ170J75FVB = 4096,
      /// <summary>
      /// Description ids 14 and 16 are not used, and bits 8192 and 32768 are skipped here.
      /// </summary>
      [Description("15")]
      W239J75 = 16384,
      [Description("17")]
      MaxW219J75 = 65536,
      [Description("18")]
      MaxW239J75 = 131072,
      [Description("19")]
      MaxW737J75 = 262144,
      [Description("20")]
      MaxW110MaxH30JP_AT2x = 524288,
      [Description("21")]
      W38GJP = 1048576,
      [Description("22")]
      SQ50J75F = 2097152,
      [Description("23")]
      W134J75 = 4194304,
      [Description("24")]
      MaxW890J75 = 8388608,
      [Description("25")]
      MaxW980J75 = 16777216,


		//The sizes of the images are just an estimate 

      [Description("100")]
	  SQAppHeaderW370 = 33554432,	//W370
      [Description("101")]
	  SQAppHeaderW740 = 67108864, //W740
      [Description("102")]
	  SQAppHeaderW1110 = 134217728, //w1110
      [Description("103")]
	  SQAppHeaderW1480 = 268435456, //W1480

      [Description("104")]
	  AppTeaserW375 = 536870912, //W375
      [Description("105")]
	  AppTeaserW750 = 1073741824, //W750
      /// <summary>
      /// With AppTeaserW750 at 2^30, the highest positive bit of an int-based enum, the last two
      /// members use the lower bits 8192 and 32768, which no other member has.
      /// </summary>
      [Description("106")]
	  AppTeaserW1125 = 8192, //W1125
      [Description("107")]
	  AppTeaserW1500 = 32768, //W1500
    }
}
