/*
 * Grid that starts with zero row and column spacing.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoGrid: Grid
    {
        public JaldazoGrid()
        {
            ColumnSpacing = 0;
            RowSpacing = 0;
        }
    }
}
