// Stands in for the Android host (Mono.Android's Android.Graphics.Drawables): drawables that keep their bounds, tint and colour.
namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		public Rect Bounds { get; private set; }
		/// <summary>The tint colour set on this drawable, if any.</summary>
		public int? Tint { get; private set; }

		public void SetBounds (int left, int top, int right, int bottom) => Bounds = new Rect (left, top, right, bottom);
		public virtual void SetTint (int tintColor) => Tint = tintColor;
		public abstract void Draw (Canvas canvas);
		protected abstract Drawable Copy ();
		public virtual Drawable Mutate () => this;
		public virtual ConstantState GetConstantState () => new ConstantState (this);

		/// <summary>What drawables made from the same resource share; NewDrawable makes an independent copy.</summary>
		public class ConstantState : Java.Lang.Object
		{
			readonly Drawable source;
			internal ConstantState (Drawable source) { this.source = source; }
			public virtual Drawable NewDrawable ()
			{
				var d = source.Copy ();
				d.Bounds = source.Bounds;
				d.Tint = source.Tint;
				return d;
			}
		}
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; }
		/// <summary>Drawing is not rendered on the text screen.</summary>
		public override void Draw (Canvas canvas) { }
		protected override Drawable Copy () => new ColorDrawable (Color);
	}
}

namespace Android.Graphics
{
	public struct Rect
	{
		public Rect (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public int Left { get; }
		public int Top { get; }
		public int Right { get; }
		public int Bottom { get; }
	}
}
