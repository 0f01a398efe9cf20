using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.Components.Explorer;
using CommonLibrary.Components.Explorer.Tree;
using CommonLibrary.Components.Explorer.Tree.NodeControls;
using CommonLibrary.Forms;
using Xunit;

/// <summary>
/// A temporary tree R/{A/{a1/w.txt, x.txt, y.log, z.bin}, B/b.txt}, its folders expanded in a TreeExplorer down to A.
/// Files are not shown: other processes' files in the temp folder may vanish while it is listed.
/// </summary>
public class ExplorerTests : IDisposable
{
    public class Record : FileRecordBase { }

    private readonly string root = Path.Combine(Path.GetTempPath(), "explorer-" + Guid.NewGuid().ToString("N"));
    private readonly TreeExplorer tree = new TreeExplorer();
    private readonly NodeCheckBox checkBox;
    private readonly TreeNodeAdv r, a, b;

    public ExplorerTests()
    {
        Directory.CreateDirectory(Path.Combine(root, "A", "a1"));
        Directory.CreateDirectory(Path.Combine(root, "B"));
        File.WriteAllText(Path.Combine(root, "A", "a1", "w.txt"), "w");
        File.WriteAllText(Path.Combine(root, "A", "x.txt"), "xx");
        File.WriteAllText(Path.Combine(root, "A", "y.log"), "yyy");
        File.WriteAllText(Path.Combine(root, "A", "z.bin"), "zzzz");
        File.WriteAllText(Path.Combine(root, "B", "b.txt"), "bbbbb");
        // xUnit does not call Dispose when the constructor throws, so the temporary tree is
        // deleted here before rethrowing.
        try
        {
            tree.InitExplorer(false, false, true, "*.*");
            // The cast fails unless the first node control is the check box the tests click.
            checkBox = (NodeCheckBox)tree.NodeControls[0];
            r = Expand(root);
            a = Expand(Path.Combine(root, "A"));
            b = Child(r, Path.Combine(root, "B"));
        }
        catch
        {
            Dispose();
            throw;
        }
    }

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    private static string PathOf(TreeNodeAdv node)
    {
        return ((MyNode)node.Tag).Tag.ToString();
    }

    private static TreeNodeAdv Child(TreeNodeAdv node, string path)
    {
        // The same separator is appended to both sides so that a sibling whose name only begins
        // with the wanted name, such as A and A2, does not match. First throws if no child
        // matches.
        return node.Children.First(n => (path + "/").StartsWith(PathOf(n).TrimEnd('/') + "/"));
    }

    /// <summary>
    /// Walks down from the drives, expanding each level on the way to path and path itself.
    /// </summary>
    private TreeNodeAdv Expand(string path)
    {
        TreeNodeAdv node = tree.Root;
        do
        {
            node = Child(node, path);
            // Expanding a level loads its children, which the next Child call searches.
            node.IsExpanded = true;
        } while (PathOf(node) != path);
        return node;
    }

    private static CheckState State(TreeNodeAdv node)
    {
        return ((MyNode)node.Tag).CheckState;
    }

    private ExplorerModel Model
    {
        get { return (ExplorerModel)tree.Model; }
    }

    [Fact]
    public void CheckingFolderChecksChildrenAndMarksParentIndeterminate()
    {
        // Click toggles the check state, so clicking a checked folder clears it.
        checkBox.Click(a);
        Assert.All(a.Children, n => Assert.Equal(CheckState.Checked, State(n)));
        Assert.Equal(CheckState.Indeterminate, State(r));
        // The partly checked parent is not searched. Only the fully checked folder is listed.
        Assert.Equal(new[] { PathOf(a) }, Model.GetFoldersForSearch(tree));
    }

    [Fact]
    public void CheckingEverySiblingChecksTheParentAlone()
    {
        checkBox.Click(a);
        checkBox.Click(b);
        Assert.Equal(CheckState.Checked, State(r));
        // Once every child is checked, the parent stands for all of them and the children are not
        // listed again.
        Assert.Equal(new[] { root }, Model.GetFoldersForSearch(tree));
    }

    [Fact]
    public void ClickingCheckedFolderUnchecksItsSubtreeAndParent()
    {
        checkBox.Click(a);
        checkBox.Click(a);
        Assert.All(a.Children, n => Assert.Equal(CheckState.Unchecked, State(n)));
        Assert.Equal(CheckState.Unchecked, State(r));
        Assert.Empty(Model.GetFoldersForSearch(tree));
        Assert.Empty(Model.CheckedNodes);
    }

    [Fact]
    public void SearchOfCheckedFolderTakesMaskedFilesOfItsWholeSubtree()
    {
        checkBox.Click(a);
        using (PopulateForm<Record> form = new PopulateForm<Record>(Model.GetFoldersForSearch(tree), "*.txt|*.log"))
        {
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            // z.bin matches neither mask. w.txt is found because the search covers a1 too.
            Assert.Equal(new[] { Path.Combine("a1", "w.txt"), "x.txt", "y.log" }.Select(f => Path.Combine(PathOf(a), f)),
                form.Files.Keys.OrderBy(f => f));
            Assert.Equal(new[] { PathOf(a), Path.Combine(PathOf(a), "a1") }, form.Directories.Keys.OrderBy(d => d));
            // 1 + 2 + 3 bytes from w.txt, x.txt and y.log.
            Assert.Equal(6, form.FilesSize);
        }
    }

    [Fact]
    public void FilesVanishingWhileAFolderIsListedEndTheExpansion()
    {
        // A separate model lists a's folder, so the tree under test is not touched while the files
        // are deleted.
        ExplorerModel model = new ExplorerModel(new NodeCheckBox(), true, false, true, "*.*");
        System.Collections.IEnumerator children = model.GetChildren(new TreePath(new[] { a.Tag })).GetEnumerator();
        // Listing is lazy: the first child is produced before the files are deleted, and
        // IsExpandProcess stays set while listing goes on.
        Assert.True(children.MoveNext());
        Assert.True(model.IsExpandProcess);
        foreach (string file in Directory.GetFiles(PathOf(a)))
        {
            File.Delete(file);
        }
        // A vanished file ends the listing with an exception, and the flag is still cleared.
        Assert.Throws<FileNotFoundException>(() => children.MoveNext());
        Assert.False(model.IsExpandProcess);
    }
}
