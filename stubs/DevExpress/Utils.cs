// Stand-in for DevExpress (DevExpress.Utils, DevExpress.LookAndFeel), a UI library that no registry
// here serves: only the types and members that src/ uses, built on Windows Forms.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>
    /// A control's appearance; its font is the control's own font.
    /// </summary>
    public sealed class AppearanceObject
    {
        private readonly Control owner;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public Font Font
        {
            get { return owner.Font; }
            set { owner.Font = value; }
        }

        public AppearanceOptions Options { get; private set; }

        public TextOptions TextOptions { get; private set; }
    }

    public sealed class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    public sealed class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>
    /// The serialized images of an ImageCollection, as a form's resources hold them.
    /// </summary>
    public sealed class ImageCollectionStreamer
    {
    }

    public sealed class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container)
        {
            container.Add(this);
            Images = new ImageCollectionImages();
        }

        public ImageCollectionStreamer ImageStream { get; set; }

        public ImageCollectionImages Images { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The key names of an ImageCollection's images, by index.
    /// </summary>
    public sealed class ImageCollectionImages
    {
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public sealed class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
            LookAndFeel = new UserLookAndFeel();
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public sealed class UserLookAndFeel
    {
        public string SkinName { get; set; }
    }
}
