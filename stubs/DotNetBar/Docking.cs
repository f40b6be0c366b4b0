// Stand-in for DevComponents DotNetBar, a commercial control library that no registry here serves:
// dock sites docked as their Dock says, and the manager that knows them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A docked area of the form. The Bar it holds fills it.
    /// </summary>
    public class DockSite : Control
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// The layout of a site's documents; the site's Dock already gives it here.
    /// </summary>
    public class DocumentDockContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
        }
    }

    public class DocumentBaseContainer
    {
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
        }
    }

    /// <summary>
    /// Knows the form's dock sites, and through them its bars.
    /// </summary>
    public class DotNetBarManager : Component
    {
        public DotNetBarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();
        public bool SuspendLayout { get; set; }
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public DockSite FillDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }

        /// <summary>
        /// The bars in the manager's dock sites.
        /// </summary>
        public IEnumerable<Bar> Bars
        {
            get
            {
                foreach (DockSite site in new[] { FillDockSite, TopDockSite, BottomDockSite, LeftDockSite, RightDockSite,
                    ToolbarTopDockSite, ToolbarBottomDockSite, ToolbarLeftDockSite, ToolbarRightDockSite })
                {
                    if (site == null)
                    {
                        continue;
                    }
                    foreach (Control control in site.Controls)
                    {
                        if (control is Bar)
                        {
                            yield return (Bar)control;
                        }
                    }
                }
            }
        }
    }
}
