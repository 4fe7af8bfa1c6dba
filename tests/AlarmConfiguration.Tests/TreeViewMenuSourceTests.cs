using System.Linq;
using Xunit;

namespace AlarmConfiguration.Tests
{
    public class TreeViewMenuSourceTests
    {
        /// <summary>
        /// The update entries join the tree only when asked for (both Shifts and Ctrls).
        /// </summary>
        [Fact]
        public void UpdateEntriesStayHiddenUntilAskedForAndJoinOnce()
        {
            var tree = TreeViewMenuSource.Instance;
            Assert.DoesNotContain(tree.Items, i => i.Id == Constants.UpdateID);

            tree.TreeViewAddUpdateMenu();
            tree.TreeViewAddUpdateMenu();

            var update = Assert.Single(tree.Items, i => i.Id == Constants.UpdateID);
            Assert.Equal(new[] { Constants.UpdateLocalID, Constants.UpdateRemoteID }, update.Items.Select(i => i.Id));
        }
    }
}
