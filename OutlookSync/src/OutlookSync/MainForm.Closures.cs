/*
 * Small state-holding classes behind MainForm's menu, dialog and background handlers. Each stores
 * the values a callback needs plus the form, and its method runs the action against that form.
 * ConnectionCheckStateMachine is a hand-written async state machine that awaits
 * MailSender.SendEmailAsync and completes its builder's task with the result or the exception.
 */
using System.Collections.Generic;
using Brividor;
using Brividor.GenericDatabaseLibrary;
using System.Windows.Forms;
using Brividor.VelriTra;
using Brividor.ClientClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.ClientListingControlLibrary;
using Brividor.RichEditorControls;
using Brividor.VelriTra.Office;
using Brividor.DoctorsOffice.Properties;

namespace OutlookSync {
	public partial class MainForm:Form {
		private sealed class DoctorGroupMenuHandler {
			public ToolStripMenuItem MenuItem;
			public MainForm ParentForm;

			internal void OnMenuItemClick(object sender, System.EventArgs e) {
				// A Tag that is not a DoctorGroup reaches SelectDoctorGroup as null.
				ParentForm.SelectDoctorGroup(MenuItem.Tag as Brividor.GenericDatabaseLibrary.DoctorGroup);
			}
		}

		private sealed class ConnectionCheckClosure {
			public string HostName;
			public string DatabaseName;
			public string UserName;
			public string Password;
			public MainForm ParentForm;

			internal System.Threading.Tasks.Task<bool> RunCheckAsync() {
				// Passes null as the entries list, unlike the state machine below, which forwards
				// Entries.
				return MailSender.SendEmailAsync(HostName, DatabaseName, UserName, Password, ParentForm.options, null);
			}
		}

		private sealed class BookingNoticeState {
			public bool SkipPrompt;
			public MainForm ParentForm;

			/// <summary>
			/// SkipPrompt only suppresses the reload; the title is refreshed in both cases.
			/// </summary>
			internal void RefreshNotice() {
				if (!SkipPrompt) {
					ParentForm.RefreshAfterReload(ParentForm, null);
				}
				ParentForm.UpdateTitle();
			}
		}

		private sealed class AddStickyNoteClosure {
			public MainForm ParentForm;
			public string Message;
			public Brividor.RichEditorControls.StickyNotes.StickyNoteSettings Note;

			internal void ConfirmAndAddNote() {
				// The note is added only if the user answers Yes.
				if (MessageBox.Show(ParentForm, Message, ResourceStrings2.GetString(69118), System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
					return;
				}
				ParentForm.stickyNotesPanel.AddNoteFromMessage(Note);
			}
		}

		private delegate void PanelRefreshDelegate(bool warning, bool setToolTip);

		/// <summary>
		/// State is 0 while suspended on the awaiter and -2 once finished. Any other value on entry
		/// to MoveNext starts the send.
		/// </summary>
		private struct ConnectionCheckStateMachine:System.Runtime.CompilerServices.IAsyncStateMachine {
			public int State;
			public System.Runtime.CompilerServices.AsyncTaskMethodBuilder<bool> Builder;

			public string HostName;

			public string DatabaseName;

			public string UserName;

			public string Password;

			public MainForm ParentForm;

			public System.Collections.Generic.List<string> Entries;

			System.Runtime.CompilerServices.TaskAwaiter<bool> Awaiter;
			void System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext() {
				int state = State;
				MainForm mainForm = ParentForm;
				bool result;
				try {
					System.Runtime.CompilerServices.TaskAwaiter<bool> taskAwaiter;
					if (state != 0) {
						taskAwaiter = MailSender.SendEmailAsync(HostName, DatabaseName, UserName, Password, mainForm.options, Entries).GetAwaiter();
						// If the send has not finished, the awaiter is stored and the builder
						// calls MoveNext again on completion. Passing this by ref lets the builder
						// box the struct so its fields survive the suspension.
						if (!taskAwaiter.IsCompleted) {
							state = State = 0;
							Awaiter = taskAwaiter;
							Builder.AwaitUnsafeOnCompleted<System.Runtime.CompilerServices.TaskAwaiter<bool>, MainForm.ConnectionCheckStateMachine>(ref taskAwaiter, ref this);
							return;
						}
					} else {
						taskAwaiter = Awaiter;
						// Clearing the stored awaiter drops its reference to the finished task.
						Awaiter = default(System.Runtime.CompilerServices.TaskAwaiter<bool>);
						state = State = -1;
					}
					result = taskAwaiter.GetResult();
				} catch (System.Exception exception) {
					State = -2;
					Builder.SetException(exception);
					return;
				}
				State = -2;
				Builder.SetResult(result);
			}
			[System.Diagnostics.DebuggerHidden]
			void System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(System.Runtime.CompilerServices.IAsyncStateMachine stateMachine) {
				Builder.SetStateMachine(stateMachine);
			}
		}
	}
}
