/*
 * Wraps a provider connection string behind common properties (data source, credentials, database)
 * and a connection probe. Subclasses supply the string-level properties. The two-out TryConnect is
 * the hook that both CreateAndOpenConnection and the one-out overload call, and by default it
 * fails without a connection. Key edits go through TrySetValue, which raises
 * ConnectionStringChanged after each successful write.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace DalsaNex
{
    public abstract class ConnectionAdapter
    {
        /// <summary>
        /// Key names and values, grouped by setting, that subclasses can pass to TrySetValue.
        /// </summary>
        protected const string DataSourcePropertyName = "Data Source";
        protected const string IntegratedSecurityPropertyName = "Integrated Security";
        protected const string SspiPropertyValue = "SSPI";
        protected const string TruePropertyValue = "True";

        protected const string TrustedConnectionPropertyName = "Trusted_Connection";
        protected const string YesPropertyValue = "yes";
        protected const string NoPropertyValue = "no";

        protected const string OSAuthenticationPropertyName = "OSAuthent";
        protected const string OnePropertyValue = "1";
        protected const string ZeroPropertyValue = "0";

        protected const string UserIdPropertyName = "User ID";
        protected const string PasswordPropertyName = "Password";

        protected const string UidPropertyName = "UID";
        protected const string OdbcPasswordPropertyName = "PWD";

        protected const string InitialCatalogPropertyName = "Initial Catalog";
        protected const string DatabasePropertyName = "Database";

        public event EventHandler ConnectionStringChanged;
        /// <summary>
        /// By default there is no database name: the getter returns empty and the setter ignores
        /// its value, matching SupportsDatabaseName being false.
        /// </summary>
        public virtual string Database
        {
            get { return String.Empty; }
            set { }
        }

        public abstract string ConnectionString { get; set; }
        public abstract string ProviderName { get; }
        public abstract string DataSourceName { get; set; }
        public virtual bool SupportsDatabaseName { get { return false; } }
        public abstract bool IntegratedSecurity { get; set; }
        public abstract string UserId { get; set; }
        public abstract string Password { get; set; }

        public virtual bool CanTryConnect { get { return false; } }
        /// <summary>
        /// Probes and discards the connection: the finally closes any connection the overload
        /// handed back, so callers only see the result and message.
        /// </summary>
        public virtual bool TryConnect(out string message)
        {
            DbConnection connection = null;
            try
            {
                return TryConnect(out message, out connection);
            }
            finally
            {
                if (connection != null)
                    connection.Close();
            }
        }
        /// <summary>
        /// Default reports failure with an empty message and a null connection; CanTryConnect is
        /// also false by default.
        /// </summary>
        public virtual bool TryConnect(out string message, out DbConnection connection)
        {
            message = "";
            connection = null;
            return false;
        }

        public virtual ICollection<string> GetDatabases()
        {
            return new List<string>();
        }

        /// <summary>
        /// Ignores the result and message. It returns null when the attempt fails, and the caller
        /// owns any connection returned and must close it.
        /// </summary>
        public DbConnection CreateAndOpenConnection()
        {
            string message;
            DbConnection connection = null;

            TryConnect(out message, out connection);
            return connection;
        }

        public abstract string GetSafeConnectionString();

        /// <summary>
        /// Matches the key case-insensitively against keys already in the builder and writes under
        /// the builder's own spelling, so "user id" updates "User ID". A null builder or an unknown
        /// key returns false without raising the event, and no new key is ever added.
        /// </summary>
        protected bool TrySetValue(DbConnectionStringBuilder builder, string key, object value)
        {
            if (builder == null) return false;

            foreach (string behaviorKey in builder.Keys)
            {
                string adaptedKey = key;
                if (string.Compare(adaptedKey, behaviorKey, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // Returning right after the write stops the loop from enumerating Keys any
                    // further once the builder has changed.
                    builder[behaviorKey] = value;
                    OnConnectionStringChanged();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Raises the event with this adapter as sender; does nothing when there are no
        /// subscribers.
        /// </summary>
        protected void OnConnectionStringChanged()
        {
            if (ConnectionStringChanged != null)
                ConnectionStringChanged(this, new EventArgs());
        }
    }
}
