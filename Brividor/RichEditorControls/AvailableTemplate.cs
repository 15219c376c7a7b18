/*
 * Holds one template entry as four values supplied once at construction: a file path, a type's
 * full name, a display name and an icon. Only the icon can be replaced afterward.
 */
using System.Drawing;
namespace Brividor.RichEditorControls
{
    public class AvailableTemplate
    {
        private string _name;
        private string _file;
        private string _typeFullName;
        private Image _icon;

        /// <summary>
        /// Arguments are stored as given, with no null or empty checks.
        /// </summary>
        public AvailableTemplate(string file, string typeFullName, string name, Image icon)
        {
            _file = file;
            _name = name;
            _typeFullName = typeFullName;
            _icon = icon;
        }

        public string Name
        {
            get { return _name; }
        }

        public string File
        {
            get { return _file; }
        }
        
        public string TypeFullName
        {
            get { return _typeFullName; }
        }

        public Image Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
    }
}
