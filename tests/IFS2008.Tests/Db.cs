using System.Configuration;
using IFS2008_Controls;
using Xunit;

namespace IFS2008.Tests
{
    /// <summary>
    /// Sets frmParent's statics as the program's start does, from the tests' App.config
    /// (the databases that db/create.sh made). Tests that touch the database share it.
    /// </summary>
    public class SessionFixture
    {
        public SessionFixture()
        {
            Session.Load(ConfigurationManager.AppSettings);
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<SessionFixture>
    {
    }
}
