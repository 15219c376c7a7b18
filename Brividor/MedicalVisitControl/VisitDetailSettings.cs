using Brividor.AppointmentClassLibrary;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// متغيرات الواجهة الخاصة بإعدادات الفحوصات ونتائجها
    /// </summary>
    [Serializable]
    public class VisitDetailSettings : ISerializable
    {
        public VisitDetailSettings()
        { }
        /// <summary>
        /// Deserialization constructor: keys missing from older saved data fall back to field
        /// defaults instead of failing, except panel, generalindex, text, imageIndex, height,
        /// quickInsertType and generatesText, which must be present.
        /// </summary>
        public VisitDetailSettings(SerializationInfo info, StreamingContext context)
        {
            try
            {
                detailType = (VisitDetailsType)info.GetInt32("type");
            }
            catch (SerializationException)
            {
                // Older saved data stored the type under "DetailType"; if neither key exists,
                // detailType stays at its default value.
                try
                {
                    detailType = (VisitDetailsType)info.GetInt32("DetailType");
                }
                catch
                { }
            }
            panel = (AllKindsOfVisitDetailsPanel)info.GetInt32("panel");
            generalIndex = info.GetInt32("generalindex");
            text = info.GetString("text");
            // text2 and text3 may be absent from older data and then stay null.
            try
            {
                text2 = info.GetString("text2");
            }
            catch (SerializationException)
            { }
            try
            {
                text3 = info.GetString("text3");
            }
            catch (SerializationException)
            { }
            imageIndex = info.GetInt32("imageIndex");
            height = info.GetInt32("height");
            quickInsertType = (QuickInsertType)info.GetInt32("quickInsertType");

            try
            {
                CustomListID = info.GetInt32("CustomListID");
            }
            catch
            {
                // Older data without this key reads as zero.
                CustomListID = 0;
            }

            generatesText = info.GetBoolean("generatesText");
        }


        public AllKindsOfVisitDetailsPanel panel;

        public VisitDetailsType detailType;

        /// <summary>
        /// فهرس الفحص العام المستخدم في حالة النص نوع الفحص لا يمثل تماما فحصا عاما: مثل المعاينة الإكلينيكية
        /// بمعنى أننا نمثل هذه المعاينة من خلال فحص عام "معاينة سريرية" وفهرسنا هنا
        /// </summary>
        public int generalIndex = 0;

        public string text;

        public string text2;

        public string text3;

        public int imageIndex;
        /// <summary>
        /// Default height used when settings are created without saved data.
        /// </summary>
        public int height = 80;

        /// <summary>
        /// the CustomListID to be used in NumericQuackup details inside Checkboxes
        /// </summary>
        public int CustomListID
        {
            get;
            set;
        }

        /// <summary>
        /// Type of the quick insert that will be used to insert the text from this item into this field
        /// </summary>
        [Obsolete("Use CustomListID instead")]
        public QuickInsertType quickInsertType;

        public bool generatesText = true;

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Key names must match the constructor above; renaming one makes previously saved
            // settings unreadable.
            info.AddValue("type", detailType);
            info.AddValue("panel", panel);
            info.AddValue("generalindex", generalIndex);
            info.AddValue("text", text);
            info.AddValue("text2", text2);
            info.AddValue("text3", text3);
            info.AddValue("imageIndex", imageIndex);
            info.AddValue("height", height);
            info.AddValue("quickInsertType", quickInsertType);
            info.AddValue("CustomListID", CustomListID);
            info.AddValue("generatesText", generatesText);
        }

        #endregion

        /// <summary>
        /// Maps the type by numeric range, so the enum's numbering must keep this order. For
        /// example, a type with value 7 goes to Chart and 20 to Dismission; anything 24 or above
        /// goes to Values.
        /// </summary>
        public AllKindsOfVisitDetailsPanel GetPanel()
        {
            // Ranges are checked from the lowest upward, so each test relies on the ones before it
            // having failed.
            if ((int)detailType < 5)
                return AllKindsOfVisitDetailsPanel.Visit;
            if ((int)detailType < 12)
                return AllKindsOfVisitDetailsPanel.Chart;
            if ((int)detailType < 18)
                return AllKindsOfVisitDetailsPanel.Operation;
            if ((int)detailType < 24)
                return AllKindsOfVisitDetailsPanel.Dismission;
            return AllKindsOfVisitDetailsPanel.Values;
        }
    }
}
