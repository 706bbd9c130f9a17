/*
 * Breaks a text into two lines at the word boundary closest to its middle. Texts under 10
 * characters and texts without a space are left alone.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    class StringToEvenlySplitInTwoLinesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
                return string.Empty;

            string text = value.ToString();

            if(text.Length < 10)
                return text;

            string[] textSpaceSeparated = text.Split(' ');
            int runningLength = 0;
            int splitIndex = 0;

            // runningLength adds each word plus one space until it reaches half the length. The
            // split then falls after or before the word that crosses the middle, whichever leaves
            // the halves closer. For "Hello big world" (length 15, half 7), runningLength is 6
            // after Hello and 9 after big; the distances tie at 3, so the newline goes in at index
            // 10, giving "Hello big \nworld".
            for(int i = 0; i < textSpaceSeparated.Length && textSpaceSeparated.Length > 1; i++)
            {
                runningLength += textSpaceSeparated[i].Length;
                if(runningLength < text.Length / 2)
                {
                    runningLength++;
                    continue;
                }

                var biggerWordFirstDistance = Math.Abs(2 * (runningLength) - text.Length);
                var smallerWordFirstDistance = Math.Abs(2 * (runningLength - textSpaceSeparated[i].Length) - text.Length);
                splitIndex = biggerWordFirstDistance <= smallerWordFirstDistance ? runningLength + 1 : runningLength - textSpaceSeparated[i].Length;
                break;
            }

            // splitIndex stays 0 for a single word, so nothing is inserted.
            if(splitIndex > 0)
            {
                text = text.Insert(splitIndex, "\n");
            }

            return text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
