using System;
using System.Collections.ObjectModel;
using System.Linq;
using AlarmConfiguration.Data;
using AlarmConfiguration.Database;
using AlarmConfiguration.SystemsWindow;
using AlarmConfiguration.Users;
using Microsoft.Data.Sqlite;
using Xunit;

namespace AlarmConfiguration.Tests
{
    public class DatabaseTests
    {
        private static DatabaseConnection Db => TestSupport.Db;

        private static SqliteConnection OpenRaw(string password)
        {
            var connection = new SqliteConnection($"Data Source={Db.Connection.DataSource};Pooling=False");
            connection.Open();
            if (password != null) connection.OpenWithPassword(password);
            new SqliteCommand("SELECT count(*) FROM Systems;", connection).ExecuteScalar();
            return connection;
        }

        /// <summary>
        /// SystemsWindow's model lists a created installation; the confirmed delete removes
        /// it with its rows, the clicked one of two sharing a name. The installer PIN is kept
        /// per installation until cleared.
        /// </summary>
        [Fact]
        public void InstallationIsCreatedKeepsItsPinAndLeavesWithItsRows()
        {
            var name = Guid.NewGuid().ToString();
            var model = new SystemsWindowModel();
            model.CreateNewCommand.Execute(name);
            var system = model.Systems.Single(s => s.Name == name);
            Assert.Null(Db.AlarmSystemPinCodeGet(system));

            Db.AlarmSystemPinCodeUpdate(system, 1234);
            Assert.Equal(1234, Db.AlarmSystemPinCodeGet(system));
            Db.AlarmSystemPinCodeUpdate(system, null);
            Assert.Null(Db.AlarmSystemPinCodeGet(system));

            // Delete takes the clicked row, not the first of its name; a collection of the test's
            // own leaves out the confirmation box (WPF).
            model.CreateNewCommand.Execute(name);
            model.Systems = new ObservableCollection<AlarmSystem>(model.Systems);
            var twins = model.Systems.Where(s => s.Name == name).ToArray();
            model.DeleteSystem(twins[1]);
            Assert.Equal(new[] { twins[0].Id }, model.Systems.Where(s => s.Name == name).Select(s => s.Id));

            var other = TestSupport.NewSystem();
            Db.UsersUpdate(system.Id, new[] { new User { Num = 1, Name = "A" } });
            Db.ClipUpdate(system.Id, new[] { new Clip.Clip { Num = 1, Phone = "123" } });
            Db.UsersUpdate(other.Id, new[] { new User { Num = 1, Name = "B" } });
            Db.RemoveSystem(system.Id);

            Assert.DoesNotContain(new SystemsWindowModel().Systems, s => s.Id == system.Id);
            Assert.Empty(Db.Users(system.Id));
            Assert.Empty(Db.Clip(system.Id));
            Assert.Single(Db.Users(other.Id));
            var orphans = new SqliteCommand("SELECT count(*) FROM ClipOutput WHERE clip_id NOT IN (SELECT id FROM Clip);", Db.Connection);
            Assert.Equal(0L, orphans.ExecuteScalar());
        }

        /// <summary>
        /// A CLIP number after a gap comes back once, with its outputs. A read
        /// inside the save's open transaction works.
        /// </summary>
        [Fact]
        public void ClipAfterAGapComesBackOnceAndReadsJoinTheOpenTransaction()
        {
            var system = TestSupport.NewSystem();
            var clip = new Clip.Clip { Num = 2, Phone = "123" };
            clip.ControlTypeO[3] = Clip.Clip.ClipControlType.TurnOn;
            Db.ClipUpdate(system.Id, new[] { clip });

            var read = Assert.Single(Db.Clip(system.Id));
            Assert.Equal((byte)2, read.Num);
            Assert.Equal(Clip.Clip.ClipControlType.TurnOn, read.ControlTypeO[3]);

            Db.BeginTransaction();
            try
            {
                Assert.Equal("123", Db.Clip(system.Id).Single().Phone);
            }
            finally
            {
                Db.RollbackTransaction();
            }
        }

        [Fact]
        public void PasswordChangeNeedsTheOldOneAndRekeysTheFile()
        {
            var old = Properties.Settings.Default.DatabasePassword;
            Assert.ThrowsAny<SqliteException>(() => OpenRaw(null).Dispose());

            Assert.ThrowsAny<SqliteException>(() => Db.ChangePassword(old + "x", "new-secret"));
            OpenRaw(old).Dispose();

            Db.ChangePassword(old, "new-secret");
            Assert.Equal("new-secret", Properties.Settings.Default.DatabasePassword);
            OpenRaw("new-secret").Dispose();
            Assert.ThrowsAny<SqliteException>(() => OpenRaw(old).Dispose());
            // The open connection goes on under the new key.
            TestSupport.NewSystem();
        }
    }
}
