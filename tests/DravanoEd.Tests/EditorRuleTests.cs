/*
 * Checks, through the shared EdHost helpers, that confirming deletion of a level's only map leaves
 * no current map, turning off the map and save items while AddMap stays enabled.
 */
using System.Windows.Forms;
using Xunit;
using static DravanoEd.Tests.EdHost;

namespace DravanoEd.Tests
{
    /// <summary>The rules and branches the editor jobs rest on.</summary>
    public class EditorRuleTests
    {
        [Fact]
        public void DeletingTheLastMapLeavesNoMapToEditOrDelete()
        {
            // The level must hold exactly one map here, so that one confirmed delete empties it.
            NewLevel(6, 4);
            ClickModal("DelMap", Answer(DialogResult.Yes));
            Assert.Empty(EdLevel.Maps);
            Assert.Null(EdMap);
            Assert.False(Ui(() => Field<ToolStripItem>("DelMap").Enabled));
            Assert.False(Ui(() => Field<ToolStripItem>("NextMap").Enabled));
            Assert.False(Ui(() => Field<ToolStripItem>("zapiszMenuItem").Enabled));
            Assert.True(Ui(() => Field<ToolStripItem>("AddMap").Enabled));
        }
    }
}
