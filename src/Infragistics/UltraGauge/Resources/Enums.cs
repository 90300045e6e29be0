namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// The dial shape for the linear gauge
	/// </summary>
	public enum DialShape
	{
		/// <summary>
		/// The dial is elliptical
		/// </summary>
		Elliptical,
		/// <summary>
		/// The dial is rectangular
		/// </summary>
		Rectangular
	}

	/// <summary>
	/// The direction in which the counter should increment/decrement
	/// </summary>
	public enum Direction
	{
		/// <summary>
		/// If the orientation is horizontal, the counter will decrement, default is to increment if the orientation is vertical
		/// </summary>
		Left,
		/// <summary>
		/// Increment if orientation is horizontal, decrement if if orientation is vertical
		/// </summary>
		Right,
		/// <summary>
		/// If the orientation is vertical, the counter will decrement, default is to increment if the orientation is horizontal
		/// </summary>
		Upward,
		/// <summary>
		/// Decrement if orientation is horizontal, increment if if orientation is vertical
		/// </summary>
		Downward,
	}

	/// <summary>
	/// The type of gauge images to save to
	/// </summary>
	public enum GaugeImageType
	{
		/// <summary>
		/// Standard compressed picture format - ideal for web display on IIS or images that have a small number of colors
		/// but doesn't preserve the original picture details that well - has 256 color support
		/// </summary>
		Png,
		/// <summary>
		/// Standard compressed picture format - ideal for web display on IIS or images with more colors or corners like
		/// the original image - has full 16.7 million color support
		/// </summary>
		Jpg,
		/// <summary>
		/// Standard non-compressed picture format - ideal for web display on non-IIS machines - has full 16.7 million 
		/// color support, but is not as sharp as a JPG.  Large in size
		/// </summary>
		Bmp,
		/// <summary>
		/// Standard non-compressed picture format - ideal for web display on non-IIS machines.
		/// </summary>
		Gif,
	}

	/// <summary>
	/// Fill effects
	/// </summary>
	public enum Gradient
	{
		/// <summary>
		/// Vertical gradient fill
		/// </summary>
		Vertical,
		/// <summary>
		/// Horizontal gradient fill
		/// </summary>
		Horizontal,
		/// <summary>
		/// Backward diagonal gradient fill
		/// </summary>
		BackwardDiagonal,
		/// <summary>
		/// Forward diagonal gradient fill
		/// </summary>
		ForwardDiagonal,
		/// <summary>
		/// Horizontal bump gradient fill
		/// </summary>
		HorizontalBump,
		/// <summary>
		/// Vertical bump gradient fill
		/// </summary>
		VerticalBump,
		/// <summary>
		/// Circular gradient fill
		/// </summary>
		Circular,
		/// <summary>
		/// Rectangular gradient fill
		/// </summary>
		Rectangular,
		/// <summary>
		/// Elliptical gradient fill
		/// </summary>
		Elliptical,
	}

	/// <summary>
	/// Used to specify an image fit
	/// </summary>
	public enum ImageFit
	{
		/// <summary>
		/// Tiles an image
		/// </summary>
		Tile,
		/// <summary>
		/// Stretches an image to the extent of the rectangle
		/// </summary>
		Stretch,
		/// <summary>
		/// Draws an image in the approximate middle of a specified rectangle
		/// </summary>
		Center,
	}

	/// <summary>
	/// The orientation of the linear gauge
	/// </summary>
	public enum LinearOrientation
	{
		/// <summary>
		/// The gauge will be oriented horizontally
		/// </summary>
		Horizontal,
		/// <summary>
		/// The gauge will be oriented vertically
		/// </summary>
		Vertical
	}

	/// <summary>
	/// The z position of the linear tickmarks relative to the marker
	/// </summary>
	public enum LinearTickmarkZPosition
	{
		/// <summary>
		/// Place the linear tickmarks above the marker in z order.
		/// </summary>
		AboveMarkers,
		/// <summary>
		/// Place the linear tickmarks below the marker in z order.
		/// </summary>
		BelowMarkers,
		/// <summary>
		/// Place the labels above the tickmarks in z order.
		/// </summary>
		AboveTickmarks,
		/// <summary>
		/// Place the labels behind everything else in z order.
		/// </summary>
		Behind,
	}

	/// <summary>
	/// Used to specify how to measure a size or location
	/// </summary>
	public enum Measure
	{
		/// <summary>
		/// Measure is in pixels
		/// </summary>
		Pixels,
		/// <summary>
		/// Measure is in percent
		/// </summary>
		Percent,
	}

	/// <summary>
	/// How to orient the labels
	/// </summary>
	public enum RadialLabelOrientation
	{
		/// <summary>
		/// Make all labels oriented horizontally
		/// </summary>
		Horizontal,
		/// <summary>
		/// Rotate labels with the axis
		/// </summary>
		Angular,
		/// <summary>
		/// Rotate a label so it's perpendicular to the gauge's radial plane
		/// </summary>
		Outward
	}


	/// <summary>
	/// The mode of the digital display
	/// </summary>
	public enum SegmentMode
	{
		/// <summary>
		/// The segment display is a 7 segment numeric and a 14 segment text
		/// </summary>
		SevenSegment,
		/// <summary>
		/// The segment display is a 14 segment text
		/// </summary>
		FourteenSegment,
		/// <summary>
		/// The segment display shows the text as it is
		/// </summary>
		Display,
	}

	/// <summary>
	/// Canned texture definitions
	/// </summary>
	public enum Texture
	{
		/// <summary>
		/// Diagonal pattern of diagonal double arrows
		/// </summary>
		Arrow,
		/// <summary>
		/// Vertical and horizontal lines
		/// </summary>
		Bars,
		/// <summary>
		/// Blocks in a brick-layer fashion
		/// </summary>
		Blocks,
		/// <summary>
		/// Squarish three-dimensional looking boxes ending in dots
		/// </summary>
		Boxes,
		/// <summary>
		/// Brushed metal with a smooth-turning style
		/// </summary>
		Button,
		/// <summary>
		/// Cloth pattern with horizontal and vertical lines
		/// </summary>
		Canvas,
		/// <summary>
		/// Carpet in egg shell white
		/// </summary>
		Carpet,
		/// <summary>
		/// A collection of concentric circles
		/// </summary>
		Circle,
		/// <summary>
		/// Whispy cloud-like texture
		/// </summary>
		Cloud,
		/// <summary>
		/// Brownish weave
		/// </summary>
		Crackle,
		/// <summary>
		/// Orange to faint brown weave
		/// </summary>
		CrownJewels,
		/// <summary>
		/// Darker grainy texture
		/// </summary>
		DarkGrain,
		/// <summary>
		/// Pattern of diamonds
		/// </summary>
		Diamonds,
		/// <summary>
		/// A shaded pattern of four eyes
		/// </summary>
		Eye,
		/// <summary>
		/// Classic white cloth texture
		/// </summary>
		FabricA,
		/// <summary>
		/// A light blue cloth texture
		/// </summary>
		FabricB,
		/// <summary>
		/// Grainy texture
		/// </summary>
		GrainA,
		/// <summary>
		/// Grainy, smooth, offesetted texture
		/// </summary>
		GrainB,
		/// <summary>
		/// Smooth with the occasional grainy spot
		/// </summary>
		GrainC,
		/// <summary>
		/// Grate with offsetted blurry horizontal strips
		/// </summary>
		Grate,
		/// <summary>
		/// Evenly spaced horizontal strips leaning right
		/// </summary>
		Horizontal,
		/// <summary>
		/// Grainy metal with a copper hue
		/// </summary>
		LightGrain,
		/// <summary>
		/// Vertical thicker strips with leaning lines in a weave pattern
		/// </summary>
		MetalCurtains,
		/// <summary>
		/// Burnt texture
		/// </summary>
		MoltenRock,
		/// <summary>
		/// Repeats of a brushed steel texture
		/// </summary>
		Needles,
		/// <summary>
		/// Crackle nub shadow texture
		/// </summary>
		Nubs,
		/// <summary>
		/// Paper towel texture of various whites
		/// </summary>
		PaperTowel,
		/// <summary>
		/// A collection of concentric circles each with a highlight shadow
		/// </summary>
		Rings,
		/// <summary>
		/// Rough speckled background
		/// </summary>
		Speckle,
		/// <summary>
		/// Lighter leaning horizontal strips
		/// </summary>
		Staples,
		/// <summary>
		/// Black and white, very pixellated texture
		/// </summary>
		TVStatic,
		/// <summary>
		/// Brushed optimus-prime looking roots
		/// </summary>
		TreeRoots,
		/// <summary>
		/// Black twirled roots
		/// </summary>
		TwirlA,
		/// <summary>
		/// A smudgy twirled texture
		/// </summary>
		TwirlB,
		/// <summary>
		/// Blurry metal texture
		/// </summary>
		Vague,
		/// <summary>
		/// A texture of lines of equal distances strips leaning eniti
		/// </summary>
		Vertical,
		/// <summary>
		/// Cloth texture with strips leaning in both directions
		/// </summary>
		Weave,
		/// <summary>
		/// Nice bubbly wood
		/// </summary>
		Wood
	}
}
