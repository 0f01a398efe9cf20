using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Components.Explorer.Tree;

namespace CommonLibrary.Components.Explorer {
    public class MyNode : Node {
        public bool isFile { get; set; }
        public bool isReady { get; set; }

        public string Key { get; set; }
        public string Size { get; set; }

        public bool Checked { get; set; }

        /// <summary>
        /// Every node starts with isReady set; isFile is stored exactly as the caller passes it.
        /// </summary>
        public MyNode( string text, bool _isfile = false ) : base( text ) {
            isFile = _isfile;
            isReady = true;
        }
    }
}
