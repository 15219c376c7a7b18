/*
 * Exercises pricing, schedules, the queue and dialogs of the prestations library with small
 * in-memory cases. Most cases start from NewPrestation, where only the ID, cost and doctor fee
 * change. Schedules are rebuilt from flat task lists and unrolled into day offsets. Dialogs are
 * driven by setting their controls directly. The Forms collection makes xUnit run this class
 * serially with the other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brividor.Prestations;
using Xunit;

namespace Brividor.Tests
{
    [Collection("Forms")]
    public class PrestationsTests
    {
        /// <summary>
        /// The fixed positional arguments are shared by every test. They include the 30 that the
        /// availability dialog reads as the duration and the 22 that DiscountedPrice reports as
        /// VAT.
        /// </summary>
        private static Prestation NewPrestation(int id, double cost, double doctorFee)
        {
            return new Prestation(id, 1, "Visit", 30, cost, "V" + id, "", "", "", doctorFee, 0, 0, 22, 0, false, 0, false, false);
        }

        [Fact]
        public void DiscountedPriceTakesListDiscountRoundedToOneDecimal()
        {
            DiscountedPriceList list = new DiscountedPriceList(1, "Company") { DefaultDiscountPercent = 10 };
            DiscountedPrice price = new DiscountedPrice(NewPrestation(1, 45.55, 20), list);

            // With a 10 percent list discount, the cost is 45.55 × 0.9 = 40.995, which rounds to
            // 41.0 at one decimal, and the fee is 20 × 0.9 = 18.0. VAT is carried over unchanged.
            Assert.Equal(41.0, price.Cost);
            Assert.Equal(18.0, price.DoctorFee);
            Assert.Equal(22, price.VAT);
        }

        [Fact]
        public void DiscountedPriceWithoutListKeepsBasePrice()
        {
            DiscountedPrice price = new DiscountedPrice(NewPrestation(1, 80, 30), null);

            Assert.Equal(80, price.Cost);
            Assert.Equal(30, price.DoctorFee);
        }

        [Fact]
        public void PercentDiscountIsMeasuredOnBaseCost()
        {
            DiscountedPrice price = new DiscountedPrice(NewPrestation(1, 80, 0), null);
            price.Cost = 60;

            // Lowering the cost from 80 to 60 is a drop of 20, and 20 / 80 = 25 percent.
            // CostChange reports the same 25 here.
            Assert.Equal(25, price.PercentDiscount);
            Assert.Equal(25, price.CostChange);
        }

        [Fact]
        public void NegativeDiscountRaisesPrice()
        {
            DiscountedPrice price = new DiscountedPrice(NewPrestation(1, 100, 0), null);
            // A -10 percent discount adds 10 percent: 100 × 1.1 = 110.
            price.SetDiscountByPercentage(-10);

            Assert.Equal(110, price.Cost);
        }

        [Fact]
        public void FindDiscountedPriceInCollectionMatchesListID()
        {
            DiscountedPriceList list = new DiscountedPriceList(3, "A");
            List<DiscountedPrice> prices = new List<DiscountedPrice> { new DiscountedPrice(NewPrestation(1, 50, 0), list) };

            // Lists match by ID only. A differently named list with ID 3 is found, and ID 4 is
            // not.
            Assert.True(Prestation.FindDiscountedPriceInCollection(prices, new DiscountedPriceList(3, "A copy")));
            Assert.False(Prestation.FindDiscountedPriceInCollection(prices, new DiscountedPriceList(4, "B")));
        }

        [Fact]
        public void PrestationParametersAreBracketedNames()
        {
            // Each name in square brackets is a parameter, returned in order of appearance.
            Prestation prestation = new Prestation(1, 1, "Dose [x] of [y]");

            Assert.Equal(new List<string> { "x", "y" }, prestation.GetParameters());
            Assert.False(new Prestation(2, 1, "Plain").HasParameters);
        }

        private static List<ScheduleTask> Tasks(params ScheduleTask[] tasks)
        {
            return new List<ScheduleTask>(tasks);
        }

        [Fact]
        public void ScheduleUnrollAddsIntervalsAlongThePath()
        {
            Schedule schedule = new Schedule { ID = 5 };
            // The tasks form the chain 1 → 2 → 3 through PreviousScheduleTaskID, and task 1, with
            // 0, is the start.
            schedule.RebuildSchedule(Tasks(
                new ScheduleTask { ID = 1, ScheduleID = 5, PrestationID = 10, PreviousScheduleTaskID = 0, IntervalDays = 0 },
                new ScheduleTask { ID = 2, ScheduleID = 5, PrestationID = 11, PreviousScheduleTaskID = 1, IntervalDays = 7 },
                new ScheduleTask { ID = 3, ScheduleID = 5, PrestationID = 12, PreviousScheduleTaskID = 2, IntervalDays = 14 }));

            List<Prestation> prestations = new List<Prestation> { NewPrestation(10, 1, 0), NewPrestation(11, 1, 0), NewPrestation(12, 1, 0) };
            SortedDictionary<int, List<Prestation>> days = schedule.Unroll(prestations);

            // Offsets add up along the path: 0, then 0 + 7 = 7, then 7 + 14 = 21. Day 21 holds
            // prestation 12.
            Assert.Equal(new[] { 0, 7, 21 }, days.Keys);
            Assert.Equal(12, days[21][0].ID);
            Assert.Equal(3, schedule.ScheduleTasks.Count);
        }

        [Fact]
        public void ScheduleRepeatsDefaultToTenWhenCountIsZero()
        {
            Schedule schedule = new Schedule { ID = 1 };
            schedule.RebuildSchedule(Tasks(
                new ScheduleTask { ID = 1, ScheduleID = 1, PrestationID = 10, IntervalDays = 2, RepeatsInDays = 3, RepeatCount = 0 }));

            SortedDictionary<int, List<Prestation>> days = schedule.Unroll(new List<Prestation> { NewPrestation(10, 1, 0) });

            // A RepeatCount of 0 gives 10 repeats every 3 days after day 2. That makes days 2, 5,
            // … up to 2 + 3 × 10 = 32, which is eleven keys.
            Assert.Equal(11, days.Count);
            Assert.True(days.ContainsKey(2 + 3 * 10));
        }

        [Fact]
        public void ScheduleTasksOfOtherSchedulesAreNotLinked()
        {
            Schedule schedule = new Schedule { ID = 1 };
            // Task 2 belongs to schedule 2, so it is dropped even though it points at task 1.
            schedule.RebuildSchedule(Tasks(
                new ScheduleTask { ID = 1, ScheduleID = 1, PreviousScheduleTaskID = 0 },
                new ScheduleTask { ID = 2, ScheduleID = 2, PreviousScheduleTaskID = 1 }));

            Assert.Single(schedule.ScheduleTasks);
            // A schedule that never received tasks has a null root.
            Assert.Null(new Schedule { ID = 9 }.ScheduleTaskTreeRoot);
        }

        [Fact]
        public void QueuePeopleWithoutStartTimeSortFirst()
        {
            PrestationQueue queue = new PrestationQueue(1);
            queue.QueuePeopleList.Add(new PrestationQueuePerson("Late") { StartTime = new DateTime(2020, 1, 1, 11, 0, 0) });
            queue.QueuePeopleList.Add(new PrestationQueuePerson("Early") { StartTime = new DateTime(2020, 1, 1, 9, 0, 0) });
            queue.QueuePeopleList.Add(new PrestationQueuePerson("Walk-in"));

            // People without a StartTime sort before everyone who has one, and the rest sort by
            // ascending time.
            queue.QueuePeopleList.Sort(PrestationQueuePerson.CompareByDateTime);

            Assert.Equal(new[] { "Walk-in", "Early", "Late" }, queue.QueuePeopleList.ConvertAll(p => p.FullName));
        }

        [Fact]
        public void DayOfTheWeekPriceStoresAllDaysAs255()
        {
            // A stored 255 means every day and maps to a null DayOfTheWeek. Other values map
            // directly, so 2 is Tuesday.
            DayOfTheWeekPrice price = new DayOfTheWeekPrice { DayOfTheWeekSQLValue = 255 };
            Assert.Null(price.DayOfTheWeek);

            price.DayOfTheWeekSQLValue = 2;
            Assert.Equal(DayOfWeek.Tuesday, price.DayOfTheWeek);
            Assert.Equal(2, price.DayOfTheWeekSQLValue);
        }

        [Fact]
        public void DayOfTheWeekDialogReturnsTheCheckedDays()
        {
            using (DayOfTheWeekDialog dialog = new DayOfTheWeekDialog())
            {
                // The list runs from Sunday to Saturday, then all days.
                CheckedListBox days = dialog.Controls.OfType<CheckedListBox>().Single();
                days.SetItemChecked(0, true);
                days.SetItemChecked(6, true);

                // Selected puts Saturday before Sunday, so it does not follow the list order.
                Assert.Equal(new DayOfWeek?[] { DayOfWeek.Saturday, DayOfWeek.Sunday }, dialog.Selected);
            }
        }

        [Fact]
        public void DiscountedPriceDialogRecomputesPercentageFeeAndSavesIt()
        {
            DiscountedPrice price = new DiscountedPrice(NewPrestation(1, 120, 0), null);
            price.DoctorFeeFixedCost = 20;
            price.DoctorFeePercentage = 30;

            using (DiscountedPriceDialog dialog = new DiscountedPriceDialog())
            {
                dialog.SelectedDiscountedPrice = price;
                NumericUpDown fixedCost = (NumericUpDown)dialog.Controls.Find("numMedicFeeFixedCost", true)[0];
                // A fixed amount above the cost gives no fee, not a negative one.
                fixedCost.Value = 150;
                Assert.Equal(0, ((NumericUpDown)dialog.Controls.Find("numMedicFee", true)[0]).Value);
                fixedCost.Value = 20;
                ((NumericUpDown)dialog.Controls.Find("numCostValue", true)[0]).Value = 220;
                // PerformClick raises Click only on a button that can be selected, so the dialog
                // is shown first.
                dialog.Show();
                dialog.AcceptButton.PerformClick();
            }

            Assert.Equal(220, price.Cost);
            // With cost 220, fixed cost 20 and 30 percent, the saved fee is 60, which equals (220
            // − 20) × 30%.
            Assert.Equal(60, price.DoctorFee);
        }

        [Fact]
        public void PercentDialogSetsFeeAsShareOfCost()
        {
            using (PercentDialog dialog = new PercentDialog(80m, 10m))
            {
                // The percentage is the dialog's first number box.
                NumericUpDown percent = dialog.Controls.OfType<NumericUpDown>().First();
                // The starting percentage is fee over cost: 10 / 80 = 12.5. Setting 25 gives 80 ×
                // 0.25 = 20.
                Assert.Equal(12.5m, percent.Value);

                percent.Value = 25;
                Assert.Equal(20m, dialog.Fee);
            }
        }

        [Fact]
        public void AvailabilityDialogStartsWithPrestationTimeAndFirstLocation()
        {
            using (PrestationAvailabilityDialog dialog = new PrestationAvailabilityDialog(NewPrestation(7, 50, 0), new List<string> { "Studio", "Clinica" }))
            {
                // A new slot takes the prestation's ID and duration, location index 0 and today's
                // weekday.
                PrestationAvailability slot = dialog.PrestationAvailability;

                Assert.Equal(7, slot.PrestationID);
                Assert.Equal(30, slot.Duration);
                Assert.Equal(0, slot.LocationIndexBaseZero);
                Assert.Equal("Studio", slot.LocationString);
                Assert.Equal(DateTime.Today.DayOfWeek, slot.DayOfTheWeek);
            }
        }
    }
}
