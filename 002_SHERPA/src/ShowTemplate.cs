using System;
using System.Drawing;
using System.Windows.Forms;

namespace SHERPA
{
    /// <summary>
    /// Shows a template image file. Opened from the contour window, it is placed to the right of
    /// that window.
    /// </summary>
    public class ShowTemplate : ShowBase
    {
        private Form _parentWindow = null;

        public ShowTemplate(string fileName)
            : base(fileName)
        {
        }

        public ShowTemplate(string fileName, Form parentWindow)
            : this(fileName)
        {
            _parentWindow = parentWindow;
        }

        protected override void anythingElseToDoOnLoad()
        {
            if (_parentWindow != null)
                Location = new Point(_parentWindow.Right, _parentWindow.Top);
        }
    }
}
