/*
 * Enumerations that set how the tree control draws selection, grid lines and images, searches
 * incrementally, selects nodes and places items relative to a node.
 */
using System;

namespace CommonLibrary.Components.Explorer.Tree
{
	public enum DrawSelectionMode
	{
		None,
		Active,
		Inactive,
		FullRowSelect
	}

	/// <summary>
	/// GridLineStyle is a bit-flag set, so Horizontal and Vertical can be combined;
	/// HorizontalAndVertical has the value 0x03.
	/// </summary>
	[Flags]
	public enum GridLineStyle
	{
		None = 0,
		Horizontal = 0x01,
		Vertical = 0x02,
		HorizontalAndVertical = Horizontal | Vertical
	}

	public enum ImageScaleMode
	{
		Clip,
		Fit,
		ScaleDown,
		ScaleUp,
		AlwaysScale
	}

	public enum IncrementalSearchMode
	{
		None,
		Standard,
		Continuous,
	}

	public enum NodePosition
	{
		Inside,
		Before,
		After
	}

	public enum TreeSelectionMode
	{
		Single,
		Multi,
		MultiSameParent,
	}

	public enum VerticalAlignment
	{
		Top,
		Bottom,
		Center
	}
}
