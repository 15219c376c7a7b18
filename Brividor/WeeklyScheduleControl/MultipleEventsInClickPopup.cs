/*
 * Shows a borderless, topmost popup that lists several appointments sharing one clicked slot as a
 * column of buttons and reports which one the user picks. The caller constructs it with the
 * schedule control, assigns EventList to build the buttons, then reads SelectedAppointment once
 * the dialog returns OK. The close button, or Escape through CancelButton, returns Cancel instead.
 * Each button carries its appointment in Tag, and the shared click handler copies it out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.IconsProvider;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    public partial class MultipleEventsInClickPopup : Form
    {
        private List<Appointment> _eventList;
        private Appointment _selectedAppointment;
        private ScheduleControl sc;

        public MultipleEventsInClickPopup(ScheduleControl scheduleControl)
        {
            InitializeComponent();
            sc = scheduleControl;
        }

        /// <summary>
        /// Set by button_Click from the clicked button's Tag; after a Cancel it keeps whatever it
        /// held before, null by default.
        /// </summary>
        public Appointment SelectedAppointment
        {
            get { return _selectedAppointment; }
            set { _selectedAppointment = value; }
        }

        /// <summary>
        /// Recibe los eventos a mostrar y crea un botón por cada uno.
        /// </summary>
        public List<Appointment> EventList
        {
            set
            {
                this._eventList = value;

                int i = 0;
                Button b;
                foreach (Appointment a in _eventList)
                {
                    // The first two appointments reuse the designer buttons, button2 then button1.
                    // From the third on a new button is created, so four appointments add two
                    // buttons and grow the form by twice button2's height.
                    if (i == 0)
                        b = this.button2;
                    else if (i == 1)
                        b = this.button1;
                    else
                    {
                        b = new Button();
                        b.Dock = DockStyle.Top;
                        b.Height = button2.Height;
                        b.Top = button1.Bottom;
                        b.FlatStyle = FlatStyle.Popup;
                        b.Font = button2.Font;
                        this.Height += button2.Height;
                        groupBox2.Controls.Add(b);
                    }
                    i++;
                    b.TextImageRelation = TextImageRelation.ImageBeforeText;
                    // Chained assignment, so both the text and the image sit at the middle left,
                    // with the image before the text.
                    b.TextAlign = b.ImageAlign = ContentAlignment.MiddleLeft;
                    if (a is UnavailableTime)
                    {

                        b.Text = string.Format(SchedulerResources.TimeString,
                                               ((UnavailableTime)(a)).DateTime);
                        // The description is appended with no separator. When it is empty, a
                        // localized unavailable label in parentheses is used instead.
                        if (a.Description != "")
                            b.Text += a.Description;
                        else
                            b.Text += " (" + SchedulerResources.UnavailableTimeString + ")";

                        b.BackColor = Color.Gainsboro;
                        b.ForeColor = Color.Red;
                        b.Image = ScheduleIconsProvider.GetStandardIcon(StandardIcon.Forbidden,IconSize.Size32);

                    }
                    else if (a is PreferredTime)
                    {

                        b.Text = string.Format(SchedulerResources.TimeString,
                                               ((PreferredTime)(a)).DateTime);
                        if (a.Description != "")
                            b.Text += a.Description;
                        else
                            b.Text += " (" + SchedulerResources.PreferredTimeString + ")";

                        b.BackColor = Color.White;
                        b.ForeColor = Color.Gainsboro;
                        b.Image = SchedulerResources.star_yellow1;
                    }
                    else
                    {
                        b.Text = String.Format(SchedulerResources.FormatString1,
                                               a.DateTime, a.ClientFullName, a.Description);
                        b.BackColor = Color.White;
                        b.ForeColor = Color.Blue;
                        // Ordinary appointments take their icon from the schedule control's
                        // options by location, which is why the constructor keeps sc.
                        b.Image = sc.Options.GetLocationIcon(a.LocationID, IconSize.Size32);
                    }
                    b.Click += new EventHandler(button_Click);
                    // button_Click reads this Tag back, so each button must carry exactly one
                    // appointment.
                    b.Tag = a;
                }
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            _selectedAppointment = (sender as Button).Tag as Appointment;
            // Setting DialogResult on a form shown modally closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
