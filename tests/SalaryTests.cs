/*
 * Drives the duty and salary forms of a restored company database with two persons, checking what
 * is computed, shown and written. SalaryDb is a class fixture built once: the first person has
 * salary rules and the second a payroll in month 5, which several tests count on. Each test logs
 * in and opens forms through Open, so Dispose can dispose them. It types through Type, which sets
 * a control's property, writes its bindings and raises Validated as leaving the control would.
 * Answering runs an action while a timer accepts its message boxes, returning their captions so
 * tests can assert which boxes appeared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lib;
using Salary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A company database of year 1403 made from the template, with two persons, the salary rules
    /// of the first, and a payroll row of month 5.
    /// </summary>
    public class SalaryDb
    {
        /// <summary>
        /// Period is the same period passed to CreateNewDb below; Database is switched to the
        /// restored copy once it exists.
        /// </summary>
        public readonly Credential Crd = new Credential { Server = "(local)", Integrity = false, SQLUID = "sa", SQLPWD = "sa", Database = "master", Period = "1403" };
        public readonly int Ali, Reza;

        public SalaryDb()
        {
            string bak = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak"));
            Exception error = null;
            Assert.True(DataTier.CreateNewDb("_Salary", bak, Path.GetTempPath(), Crd.ConnectionString, "Loan", "1403", ref error), error?.ToString());
            Crd.Database = "_Salary$1403";
            // Ordered by personnel number, so the first row is the first person; the (int) casts
            // need x_ to come back as an int.
            DataTable p = DataTier.GetTableData("insert into tPersonel (xFullName, xPersonelNo) values ('علي', '101'), ('رضا', '102'); " +
                "select x_ from tPersonel order by xPersonelNo", Crd.ConnectionString);
            Ali = (int)p.Rows[0][0];
            Reza = (int)p.Rows[1][0];
            // Only the first person gets rules: an hourly unit of 1,000,000, housing of 9,000,000
            // and food of 11,000,000. The second person's month-5 payroll makes the salary list
            // non-empty and is the first tSalary row by x_.
            DataTier.GetTableData("insert into tSalaryRules (x_, xSalaryPriceUnit, xHousingPrice, xFoodPrice) values (" + Ali + ", 1000000, 9000000, 11000000); " +
                "insert into tSalary (xPersonel_, xYear, xMonth, xSumDutyIncPrice) values (" + Reza + ", 1403, 5, 1)", Crd.ConnectionString);
        }
    }

    public class SalaryTests : IClassFixture<SalaryDb>, IDisposable
    {
        readonly SalaryDb db;
        /// <summary>
        /// Every form a test opens, disposed together at the end.
        /// </summary>
        readonly List<Form> forms = new List<Form>();

        public SalaryTests(SalaryDb db)
        {
            this.db = db;
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
        }

        public void Dispose()
        {
            forms.ForEach(f => f.Dispose());
            // The session ends with the test: adapters of other fixtures keep their own connection before a login.
            Login.CrdBase = null;
        }

        T Open<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            return form;
        }

        static T Field<T>(object form, string name)
        {
            // Reaches public or private instance fields by name; a missing name makes GetField
            // return null and GetValue throw.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Sets a control's property and leaves the control, as typing and tabbing on does.</summary>
        static void Type(Control c, string property, object value)
        {
            c.GetType().GetProperty(property).SetValue(c, value);
            // WriteValue pushes the new value into the bound data at once, rather than waiting for
            // the control to validate.
            foreach (Binding b in c.DataBindings)
                b.WriteValue();
            // OnValidated is protected, so it is invoked by reflection; handlers that run on
            // leaving a control run here.
            typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks the form's button name.</summary>
        static void Press(object form, string name)
        {
            object b = Field<object>(form, name);
            // EmptyTypes selects the parameterless PerformClick of whatever control type the field
            // holds.
            b.GetType().GetMethod("PerformClick", System.Type.EmptyTypes).Invoke(b, null);
        }

        /// <summary>Runs act, answering the message boxes it shows with their default button; their captions.</summary>
        static List<string> Answering(Action act)
        {
            List<string> captions = new List<string>();
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList())
                {
                    captions.Add(f.Text);
                    // A box with a default button gets it clicked, giving a question its default
                    // answer; other boxes are just closed.
                    if (f.AcceptButton != null)
                        f.AcceptButton.PerformClick();
                    else
                        f.Close();
                }
            };
            t.Start();
            try
            {
                act();
            }
            finally
            {
                // Disposed even when act throws, so the timer never answers boxes of a later step.
                t.Dispose();
            }
            return captions;
        }

        static DataTable Rows(string sql)
        {
            return DataTier.GetTableData(sql, CommandType.Text);
        }

        [Fact]
        public void Duty_TwoDaysSaved_ListedAndSummedForTheDates_PersonRequired()
        {
            frmDuty duty = Open(new frmDuty());
            obneniaNavigator nav = duty.Navigator;
            nav.btnInsert_Click(null, null);
            // Saving an empty new record shows one warning box and writes nothing.
            Assert.Equal(new[] { "هشدار" }, Answering(() => nav.Save()));
            Assert.Equal(0, Rows("select * from tDuty").Rows.Count);
            foreach (string date in new[] { "1403/02/01", "1403/02/02" })
            {
                // After a save the navigator is no longer editable, so the second day needs a
                // fresh insert.
                if (!nav.Editable)
                    nav.btnInsert_Click(null, null);
                Type(Field<Control>(duty, "xEmployeeNameTextBox"), "SelectedValue", db.Ali);
                Type(Field<Control>(duty, "xDateTextBox"), "Date", date);
                Type(Field<Control>(duty, "tbExtraHour"), "Value", 2m);
                nav.Save();
            }
            // Duty hours come out at 8 per day, so two days give 16.00; 2 extra hours each give
            // 4.00.
            Assert.Equal("16.00 4.00", Rows("select sum(xDutyHour) || ' ' || sum(xExtraHour) from tDuty where xPerson_ = " + db.Ali).Rows[0][0]);

            frmDutyList list = Open(new frmDutyList());
            Type(Field<Control>(list, "tbDate1"), "Date", "1403/01/01");
            Type(Field<Control>(list, "tbDate2"), "Date", "1403/12/29");
            Press(list, "btnShow");
            // The list form's dataset is reached by field to read the rows its show button loaded.
            DataTable shown = Field<dsDutyList>(list, "dsDutyList").spDutyList;
            // A range over the whole year lists both days, in date order.
            Assert.Equal(new[] { "1403/02/01", "1403/02/02" }, shown.Rows.Cast<DataRow>().Select(r => r["xDate"].ToString()));

            frmDutyListStatistics stats = Open(new frmDutyListStatistics());
            Type(Field<Control>(stats, "tbDate1"), "Date", "1403/02/02");
            Type(Field<Control>(stats, "tbDate2"), "Date", "1403/02/30");
            Press(stats, "btnShow");
            DataRow sum = Field<dsDutyList>(stats, "dsDutyList").spDutyListStatistics.Rows.Cast<DataRow>().Single();
            // The range starts on the second day, so one day with its 8 duty and 2 extra hours is
            // summed for the person.
            Assert.Equal("علي 1 8.00 2.00", sum["xFullName"] + " " + sum["xCountDays"] + " " + sum["xDutyHour"] + " " + sum["xExtraHour"]);
        }

        [Fact]
        public void Duty_CentreTypedThatNoneHas_SavedEmpty_BoxShowsItAndItsListIsWhole()
        {
            frmDuty duty = Open(new frmDuty());
            obneniaNavigator nav = duty.Navigator;
            nav.btnInsert_Click(null, null);
            Type(Field<Control>(duty, "xEmployeeNameTextBox"), "SelectedValue", db.Reza);
            Type(Field<Control>(duty, "xDateTextBox"), "Date", "1403/03/01");
            ComboBox centre = Field<ComboBox>(duty, "xCenter_TextBox");
            // The first centre is picked, so the record holds a centre before the edit.
            Type(centre, "SelectedIndex", 0);
            nav.Save();
            try
            {
                // ويرايش, "abc" typed in مركز هزينه (no centre has it), ذخيره
                nav.btnEdit_Click(null, null);
                centre.Focus();
                centre.SelectAll();
                foreach (char c in "abc")
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(centre, new object[] { new KeyPressEventArgs(c) });
                nav.Save();
                // Text that matches no centre leaves the centre column null in the stored row.
                Assert.Equal(DBNull.Value, Rows("select xCenter_ from tDuty where xPerson_ = " + db.Reza).Rows[0][0]);
                // The box ends empty and its binding source still holds its one centre, so the
                // typed text did not narrow the list.
                Assert.Equal(new object[] { "", 1 }, new object[] { centre.Text, Field<BindingSource>(duty, "bsCenter").Count });
            }
            finally
            {
                // Removed even when an assert fails, so later tests find no extra duty row.
                Rows("delete from tDuty where xPerson_ = " + db.Reza);
            }
        }

        [Fact]
        public void Duty_ArrowsInAShownRecordsPerson_ChangeNothing_NewAsksNothing()
        {
            frmDuty duty = Open(new frmDuty());
            obneniaNavigator nav = duty.Navigator;
            nav.btnInsert_Click(null, null);
            ComboBox person = Field<ComboBox>(duty, "xEmployeeNameTextBox");
            Type(person, "SelectedValue", db.Ali);
            Type(Field<Control>(duty, "xDateTextBox"), "Date", "1403/05/01");
            nav.Save();
            try
            {
                // نام كارگر of the record shown (not editing), Up, Down, then جديد
                person.Focus();
                foreach (Keys key in new[] { Keys.Up, Keys.Down })
                {
                    // OnKeyDown is protected; Up and Down reach the person box while the record is
                    // only shown, not edited.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(person, new object[] { new KeyEventArgs(key) });
                    Assert.Equal(db.Ali, person.SelectedValue);
                }
                // Starting a new record asks nothing, so the arrows left no change pending.
                Assert.Empty(Answering(() => nav.btnInsert_Click(null, null)));
                // The stored row still names the first person.
                Assert.Equal(db.Ali, Rows("select xPerson_ from tDuty where xDate = '1403/05/01'").Rows[0][0]);
            }
            finally
            {
                Rows("delete from tDuty where xDate = '1403/05/01'");
            }
        }

        [Fact]
        public void Duty_EditNotSaved_ShowsTheRecordAsStored_ASaveWithNothingTypedChangesNothing()
        {
            frmDuty duty = Open(new frmDuty());
            obneniaNavigator nav = duty.Navigator;
            nav.btnInsert_Click(null, null);
            Control person = Field<Control>(duty, "xEmployeeNameTextBox"), comments = Field<Control>(duty, "xCommentsTextBox");
            Type(person, "SelectedValue", db.Ali);
            Type(Field<Control>(duty, "xDateTextBox"), "Date", "1403/04/01");
            Type(comments, "Text", "سايت ب");
            nav.Save();
            // Joins person, comment and duty hours into one string, compared before and after the
            // edit.
            string stored = "select xPerson_ || ' ' || xComments || ' ' || xDutyHour from tDuty where xDate = '1403/04/01'";
            try
            {
                // ويرايش, another person, شرح and hours, then بازخواني and No to "تغييرات ذخيره شود؟"
                nav.btnEdit_Click(null, null);
                Type(person, "SelectedValue", db.Reza);
                Type(comments, "Text", "XYZ");
                Type(Field<Control>(duty, "tbDutyHour"), "Value", 5m);
                using (Timer no = new Timer { Interval = 200 })
                {
                    // The boxes are closed rather than given their default button, so the
                    // refresh's question is declined.
                    no.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList().ForEach(f => f.Close());
                    no.Start();
                    nav.btnRefresh_Click(null, null);
                }
                // After the refresh the form shows the stored person, comment and 8.00 hours, not
                // the values typed during the edit.
                Assert.Equal(db.Ali + " سايت ب 8.00", ((ComboBox)person).SelectedValue + " " + comments.Text + " " + Field<NumericUpDown>(duty, "tbDutyHour").Value.ToString("0.00"));
                nav.btnEdit_Click(null, null);
                // An edit saved with nothing typed must leave the stored string unchanged.
                nav.Save();
                Assert.Equal(db.Ali + " سايت ب 8.00", Rows(stored).Rows[0][0]);
            }
            finally
            {
                Rows("delete from tDuty where xDate = '1403/04/01'");
            }
        }

        [Fact]
        public void CurrentMonth_Chosen_IsTheMonthSalaryOpensOn()
        {
            frmCurrentMonth month = Open(new frmCurrentMonth());
            // SelectedValue is the month as a string; the same string is expected in the salary
            // form's month box.
            Field<ComboBox>(month, "comboBox1").SelectedValue = "5";
            Press(month, "btnOk");

            frmSalary salary = Open(new frmSalary());
            Assert.Equal("5", Field<ComboBox>(salary, "cmxCurMonth").SelectedValue);
            // The fixture's month-5 payroll makes the loaded table non-empty.
            Assert.NotEmpty(Field<dsSalary>(salary, "dsSalary").tSalary.Rows);
        }

        /// <summary>frmSalary opened on a month with a payroll of each person, dropped after the test.</summary>
        void WithTwoPayrolls(int month, Action<frmSalary> test)
        {
            // One payroll per person for the month, first person first, so ordering by x_ gives
            // that order.
            Rows("insert into tSalary (xPersonel_, xYear, xMonth, xSumDutyIncPrice) values (" + db.Ali + ", 1403, " + month + ", 1), (" + db.Reza + ", 1403, " + month + ", 1)");
            // Sets the user's registry entry that frmSalary opens on, as the CurrentMonth test
            // shows for month 5.
            Registery.UserRecord[Registery.UR.Passive_strOrder] = month.ToString();
            try
            {
                frmSalary salary = Open(new frmSalary());
                // DoEvents lets the form finish loading before the test reaches its grid.
                Application.DoEvents();
                test(salary);
            }
            finally
            {
                // Each test passes its own month, so this delete removes only its rows.
                Rows("delete from tSalary where xMonth = " + month);
            }
        }

        [Fact]
        public void Salary_BrowsedBeforeEditing_ChangesNoPayroll()
        {
            WithTwoPayrolls(6, salary =>
            {
                Components.obneniaDataGridView grid = Field<Components.obneniaDataGridView>(salary, "tSalaryDataGridView");
                // Down, where the grid's focus is: an open person editor takes it as the next person
                Control target = (Control)grid.EditingControl ?? grid;
                // OnKeyDown is protected, so it is invoked by reflection on the chosen target.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { new KeyEventArgs(Keys.Down) });
                // Moving to the first record asks no question, so the Down key left no change
                // pending.
                Assert.Empty(Answering(() => salary.Navigator.btnFirst_Click(null, null)));
                // Both payrolls keep their persons, in insertion order.
                Assert.Equal(new object[] { db.Ali, db.Reza }, Rows("select xPersonel_ from tSalary where xMonth = 6 order by x_").Rows.Cast<DataRow>().Select(r => r[0]));
            });
        }

        [Fact]
        public void Salary_RowPickedByItsHeader_IsTheRowDeleted()
        {
            WithTwoPayrolls(7, salary =>
            {
                // A click on the second row's header (the grey cell at its side)
                DataGridView grid = Field<DataGridView>(salary, "tSalaryDataGridView");
                // The row's display rectangle begins at its header; half the header width in and
                // half the row height down lands inside the second row's header.
                System.Drawing.Rectangle r = grid.GetRowDisplayRectangle(1, false);
                typeof(DataGridView).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + grid.RowHeadersWidth / 2, r.Y + r.Height / 2, 0) });
                // Answering accepts the delete's confirmation with its default button.
                Answering(() => salary.Navigator.btnDelete_Click(null, null));
                // Only the first person's payroll is left for the month.
                Assert.Equal(new object[] { db.Ali }, Rows("select xPersonel_ from tSalary where xMonth = 7").Rows.Cast<DataRow>().Select(x => x[0]));
            });
        }

        [Fact]
        public void Salary_EditedInAGridSortedByHours_WritesItsOwnPayroll()
        {
            WithTwoPayrolls(8, salary =>
            {
                // sorted by the hours (both 0, in their order: Ali's first), the hours typed move Ali's row below Reza's
                DataGridView grid = Field<DataGridView>(salary, "tSalaryDataGridView");
                grid.Sort(grid.Columns["xDutyHourCountDataGridViewTextBoxColumn"], System.ComponentModel.ListSortDirection.Ascending);
                salary.Navigator.btnEdit_Click(null, null);
                Type(Field<Control>(salary, "xDutyHourCountTextBox"), "Price", "100");
                Type(Field<Control>(salary, "xExtraHourCountTextBox"), "Price", "10");
                Answering(() => salary.Navigator.Save());
                // The first person's row holds the typed 100 and 10 hours and the second's stays
                // at zero, so the save wrote the edited row, not the one now in its place.
                Assert.Equal(new[] { db.Ali + " 100.00 10.00", db.Reza + " 0.00 0.00" }, Rows("select xPersonel_ || ' ' || xDutyHourCount || ' ' || xExtraHourCount from tSalary where xMonth = 8 order by x_").Rows.Cast<DataRow>().Select(r => r[0]));
            });
        }

        [Fact]
        public void Salary_FirstEditAfterOpening_ComputesWithTheRecordsOwnPerson()
        {
            // رضا's payroll of month 9 at 2,000,000 an hour; علي, the list's first person, earns 1,000,000
            Rows("insert into tSalaryRules (x_, xSalaryPriceUnit) values (" + db.Reza + ", 2000000); " +
                "insert into tSalary (xPersonel_, xYear, xMonth, xDutyHourCount) values (" + db.Reza + ", 1403, 9, 140)");
            Registery.UserRecord[Registery.UR.Passive_strOrder] = "9";
            try
            {
                frmSalary salary = Open(new frmSalary());
                Application.DoEvents();
                salary.Navigator.btnEdit_Click(null, null);
                // Setting extra hours to 0 and leaving the box triggers the computation.
                Type(Field<Control>(salary, "xExtraHourCountTextBox"), "Price", "0");
                // 140 hours at the second person's 2,000,000 gives 280,000,000; the first person's
                // rate would give 140,000,000.
                Assert.Equal(new object[] { db.Reza, "9", "280000000" }, new[] { salary.cmxPersonel.SelectedValue,
                    Field<ComboBox>(salary, "xMonthTextBox").SelectedValue, Field<Components.CalvezaPrice>(salary, "xDutyPriceTextBox").Price });
            }
            finally
            {
                // The payroll and the added rules row are both removed, so later tests find the
                // second person without rules again.
                Rows("delete from tSalary where xMonth = 9; delete from tSalaryRules where x_ = " + db.Reza);
            }
        }

        [Fact]
        public void Salary_SecondNewPayroll_AsksAndYesSavesTheFirstWithItsArticle()
        {
            // month دي: جديد, علي 150 h, جديد again (its question answered Yes), رضا 160 h, ذخيره (رضا has no salary rules:
            // his payroll comes to nothing, and no article is posted for it)
            Registery.UserRecord[Registery.UR.Passive_strOrder] = "10";
            try
            {
                obneniaNavigator nav = Open(new frmSalary()).Navigator;
                foreach (int person in new[] { db.Ali, db.Reza })
                {
                    // The second insert asks whether to save the first payroll; Answering gives it
                    // the default button's answer.
                    Answering(() => nav.btnInsert_Click(null, null));
                    // FindForm gives the salary form the navigator sits on.
                    Type(((frmSalary)nav.FindForm()).cmxPersonel, "SelectedValue", person);
                    Type(Field<Control>(nav.FindForm(), "xDutyHourCountTextBox"), "Price", person == db.Ali ? "150" : "160");
                }
                // This save writes the second payroll; the first was saved by the question's
                // answer.
                Answering(() => nav.Save());
                // The first person's payroll has an article; the second person's, with no rules,
                // has none.
                Assert.Equal(new[] { db.Ali + " 150.00 True", db.Reza + " 160.00 False" }, Rows("select xPersonel_ || ' ' || xDutyHourCount || ' ' || " +
                    "case when xArticle_ is null then 'False' else 'True' end from tSalary where xMonth = 10 order by x_").Rows.Cast<DataRow>().Select(r => r[0]));
            }
            finally
            {
                Rows("delete from tSalary where xMonth = 10");   // its article goes with it
            }
        }

        [Fact]
        public void Salary_PersonWithRules_ComputesSavesAndRegistersArticle_NextKeepsItsPerson_DeleteRemovesIt()
        {
            Registery.UserRecord[Registery.UR.Passive_strOrder] = "5";
            frmSalary salary = Open(new frmSalary());
            obneniaNavigator nav = salary.Navigator;
            nav.btnInsert_Click(null, null);
            Type(salary.cmxPersonel, "SelectedValue", db.Ali);
            Type(Field<Control>(salary, "xDutyHourCountTextBox"), "Price", "176");
            // With these hours the asserted boxes hold insurance of 7% of 210,000,000, or
            // 14,700,000, and 48,300,000, which is 23% of it. Net pay is 210,000,000 less
            // 14,700,000 and 7,600,000, or 187,700,000.
            Type(Field<Control>(salary, "xExtraHourCountTextBox"), "Price", "10");
            // 176 h x 1,000,000 + 10 h x 1.4 x 1,000,000 + housing 9,000,000 + food 11,000,000 (the
            // person's rules) = 210,000,000; insurance 7% of it; tax 10% of 176 + 9 + 11 - 1,440 / 12 million.
            Assert.Equal(new[] { "210000000", "14700000", "48300000", "7600000", "187700000" },
                new[] { "xSumDutyIncPriceTextBox", "xInsuredPriceTextBox", "xLeaderPriceTextBox", "xTaxPriceTextBox", "xSalaryDutyTextBox" }
                    .Select(n => Field<Components.CalvezaPrice>(salary, n).Price));
            // Saving shows exactly one box, identified by its caption.
            Assert.Equal(new[] { "توجه" }, Answering(() => nav.Save()));
            // The next payroll's person goes into its own row only.
            nav.btnInsert_Click(null, null);
            Type(salary.cmxPersonel, "SelectedValue", db.Reza);
            Answering(() => nav.Save());
            // By x_: the fixture's month-5 payroll of the second person, the first person's new
            // one, then the second person's new one.
            Assert.Equal(new object[] { db.Reza, db.Ali, db.Reza }, Rows("select xPersonel_ from tSalary order by x_").Rows.Cast<DataRow>().Select(r => r[0]));
            DataRow saved = Rows("select s.xMonth, s.xSalaryDuty, a.xNo as xArticleNo, (select sum(xDebit) - sum(xCredit) from tArticleDetails d where d.xArticle_ = a.x_) as xDiff " +
                "from tSalary s join tArticle a on a.x_ = s.xArticle_ where s.xPersonel_ = " + db.Ali).Rows[0];
            // Month 5, the net pay, article number 1, and debits less credits of zero, so the
            // article balances.
            Assert.Equal("5 187700000 1 0", saved["xMonth"] + " " + saved["xSalaryDuty"] + " " + saved["xArticleNo"] + " " + saved["xDiff"]);

            // Deleting Reza's leaves another payroll of the month current: its article is not registered again.
            Answering(() => nav.btnDelete_Click(null, null));
            // The second person's new payroll is gone; the fixture's and the first person's
            // remain, with one article between them.
            Assert.Equal(2, Rows("select * from tSalary").Rows.Count);
            Assert.Equal(1, Rows("select * from tArticle").Rows.Count);
        }
    }
}
