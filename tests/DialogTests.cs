/*
 * Holds xUnit tests that drive modal dialogs from inside their own message loops. Answer acts on
 * CalendarDialog from its Shown event. Warnings relies on a Windows Forms timer whose Tick is
 * pumped by the warning's modal loop, so it can answer each MessageBoxDontShowAgainMRCC while the
 * change that opened it is still blocked. The freshwater test walks through data present or
 * absent, warning on or off, and the "don't show again" answer, and checks how many warnings each
 * step opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BrasaLia.Tests
{
    public class DialogTests
    {
        static DialogResult Answer(DateTime day, Action<CalendarDialog> answer)
        {
            using (var dialog = new CalendarDialog())
            {
                dialog.SelectedDate = day;
                // Shown fires inside ShowDialog once the dialog is visible, so the action runs
                // within the dialog's modal loop and ShowDialog returns only after the action
                // closes it.
                dialog.Shown += (s, e) => answer(dialog);
                var result = dialog.ShowDialog();
                // This checks that the preset day survives whichever way the dialog closes.
                Assert.Equal(day, dialog.SelectedDate);
                return result;
            }
        }

        [Fact]
        public void CalendarDialogSetsTheDayAndAnswersAcceptCancelAndEsc()
        {
            using (var dialog = new CalendarDialog())
            {
                Assert.NotNull(((Button)dialog.AcceptButton).Image);
                Assert.NotNull(((Button)dialog.CancelButton).Image);
            }
            // A leap day is used so that a date valid in only some years is shown to round-trip.
            var day = new DateTime(2024, 2, 29);
            Assert.Equal(DialogResult.OK, Answer(day, d => d.AcceptButton.PerformClick()));
            Assert.Equal(DialogResult.Cancel, Answer(day, d => d.CancelButton.PerformClick()));
            // ProcessDialogKey is protected, so reflection calls Form's version with Escape, which
            // stands in for pressing Esc; Form routes that key to the CancelButton.
            Assert.Equal(DialogResult.Cancel, Answer(day, d => typeof(Form)
                .GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(d, new object[] { Keys.Escape })));
        }

        /// <summary>
        /// Runs the change while a timer answers each warning that it opens, and tells how many
        /// opened over which owners.
        /// </summary>
        static int Warnings(bool dontShowAgain, Action change, List<Form> owners)
        {
            // HashSet.Add returns false for a box already answered, so Where(seen.Add) passes each
            // box only once, even if it is still open on a later tick.
            var seen = new HashSet<Form>();
            // The timer ticks only while some message loop pumps. That is exactly while change()
            // sits inside a warning's ShowDialog, so every 50 ms the open boxes are looked for.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a copy first, because closing boxes changes
                    // Application.OpenForms during the loop.
                    foreach (var box in Application.OpenForms.OfType<MessageBoxDontShowAgainMRCC>().Where(seen.Add).ToList())
                    {
                        owners.Add(box.Owner);
                        Ui.Descendants<CheckBox>(box).Single().Checked = dontShowAgain;
                        // This closes the box, which lets ShowDialog return and change() carry on.
                        box.AcceptButton.PerformClick();
                    }
                };
                timer.Start();
                change();
                timer.Stop();
            }
            return seen.Count;
        }

        [Fact]
        public void MissingFreshwaterDataWarnsUntilTheUserSaysNotToShowItAgain()
        {
            using (var form = new Form())
            {
                var selector = new FreshwaterSelector { WarnIfNoFreshwaterData = true, FreshWaterDataExists = false };
                var habitats = new HabitatsSelectorMini { WarnIfNoFreshwaterData = true, FreshWaterDataExists = false };
                form.Controls.Add(selector);
                form.Controls.Add(habitats);
                // The form is shown so that it can act as the owner of each warning.
                form.Show();
                var owners = new List<Form>();

                // With true as the second argument nothing opens, and with false exactly one
                // warning opens.
                Assert.Equal(0, Warnings(false, () => FreshwaterSelector.WarnIfFreshWaterDataNotExist(form, true), owners));
                Assert.Equal(1, Warnings(false, () => FreshwaterSelector.WarnIfFreshWaterDataNotExist(form, false), owners));
                Assert.Equal(1, Warnings(false, () => selector.LakesChecked = true, owners));
                // HabitatsSelectorMini warns the same way as FreshwaterSelector.
                Assert.Equal(1, Warnings(false, () => habitats.AllChecked = true, owners));
                selector.FreshWaterDataExists = true;
                Assert.Equal(0, Warnings(false, () => selector.LakesChecked = false, owners));
                selector.FreshWaterDataExists = false;
                selector.WarnIfNoFreshwaterData = false;
                Assert.Equal(0, Warnings(false, () => selector.LakesChecked = true, owners));
                selector.WarnIfNoFreshwaterData = true;
                // The answer is given with the check box ticked; after this, the test expects no
                // further warnings.
                Assert.Equal(1, Warnings(true, () => selector.AllChecked = true, owners));
                Assert.All(owners, owner => Assert.Same(form, owner));

                // Neither selector nor the static method warns again, so the "don't show again"
                // choice made in one selector holds for all three.
                Assert.Equal(0, Warnings(false, () => selector.LakesChecked = false, owners));
                Assert.Equal(0, Warnings(false, () => habitats.AllChecked = false, owners));
                Assert.Equal(0, Warnings(false, () => FreshwaterSelector.WarnIfFreshWaterDataNotExist(form, false), owners));
            }
        }
    }
}
