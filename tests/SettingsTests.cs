using System;
using System.Windows.Forms;
using Xunit;
using static MIS.Tests.Helpers;

namespace MIS.Tests
{
    /// <summary>
    /// The file filter kept in the registry between runs.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void The_filter_chosen_in_one_run_is_selected_at_the_next_start()
        {
            using (obsabex_FMain form = StartMain())
                Get<ComboBox>(form, "cb_type").SelectedIndex = 5;

            TSettings.General.ExtensionType = 0;
            using (obsabex_FMain next = new obsabex_FMain())
            {
                next.obsabex_RegEdit_ReadData();
                Assert.Equal(5, Get<ComboBox>(next, "cb_type").SelectedIndex);
            }
        }

        [Fact]
        public void A_missing_key_or_value_reads_as_absent()
        {
            int value;
            string message;
            Assert.False(TRegistry.ExistKey(Key + @"\Missing"));
            Assert.False(TRegistry.GetValue(0, Key + @"\Missing", FilterName, out value, out message));
            Assert.NotEmpty(message);
            Assert.True(TRegistry.SetValue(0, Key, FilterName, 2, out message));
            Assert.False(TRegistry.GetValue(0, Key, "Missing", out value, out message));
            Assert.True(TRegistry.GetValue(0, Key, FilterName, out value, out message));
            Assert.Equal(2, value);
        }
    }
}
