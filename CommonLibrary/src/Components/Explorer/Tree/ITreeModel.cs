/*
 * Data source contract for the tree: children and leaf status are queried by TreePath, and four
 * events report node changes, insertions, removals and structure changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CommonLibrary.Components.Explorer.Tree
{
	public interface ITreeModel
	{
		IEnumerable GetChildren(TreePath treePath);
		bool IsLeaf(TreePath treePath);

		event EventHandler<TreeModelEventArgs> NodesChanged;
		event EventHandler<TreeModelEventArgs> NodesInserted;
		event EventHandler<TreeModelEventArgs> NodesRemoved;
		event EventHandler<TreePathEventArgs> StructureChanged;
	}
}
