/*
 * Holds one appointment colour: an ID, a meaning text and a BoxColourSetting, plus a 16×16 swatch
 * Bitmap drawn from that setting the first time Image is read. FindInList looks up a colour by ID,
 * Dispose frees the swatch, and Clone makes a shallow copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Brividor.WeeklyScheduleControl
{
    [Serializable]
    public class AppointmentColour : IDisposable, ICloneable
    {
        public int DefaultForDoctorIndex { get; set; }
        public int DoctorIndex { get; set; }

        /// <summary>
        /// Fills the bitmap with the setting's brush and outlines it with a 3-pixel pen in its
        /// border colour, then disposes the brush, pen and Graphics.
        /// </summary>
        private void makeImage()
        {
            this.image = new Bitmap(16, 16);
            Graphics g = Graphics.FromImage(this.image);
            Brush fillBrush = this.boxColourSetting.CreateBrush();
            Pen borderPen = new Pen(this.boxColourSetting.borderColour, 3.0f);
            g.FillRectangle(fillBrush, 0, 0, 16, 16);
            g.DrawRectangle(borderPen, 0, 0, 16, 16);
            fillBrush.Dispose();
            borderPen.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// The swatch is cached, so changing BoxColourSetting later does not redraw it unless Image
        /// is first set to null.
        /// </summary>
        public Bitmap Image
        {
            get
            {
                if (this.image == null)
                {
                    this.makeImage();
                }
                return image;
            }
            set
            {
                image = value;
            }
        }

        public int ID {
            get { return id; }
            set { id = value; }
        }

        public BoxColourSetting BoxColourSetting
        {
            get { return this.boxColourSetting; }
            set { boxColourSetting = value; }
        }

        public string Meaning
        {
            get { return meaning; }
            set { meaning = value; }
        }

        /// <summary>
        /// Linear search that returns the first colour with a matching ID, or null when none
        /// matches.
        /// </summary>
        public static AppointmentColour FindInList(List<AppointmentColour> list, int id)
        {
            foreach (AppointmentColour colour in list)
            {
                if (colour.ID == id)
                {
                    return colour;
                }
            }
            return null;
        }

        private int id;
        private string meaning;
        private Bitmap image;
        private BoxColourSetting boxColourSetting = new BoxColourSetting(Color.Black, Color.White, Color.Gray);

        public void Dispose()
        {
            if (image != null)
            {
                image.Dispose();
            }
        }

        /// <summary>
        /// MemberwiseClone copies references, so the clone shares the original's Bitmap and
        /// BoxColourSetting.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
