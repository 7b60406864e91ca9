// Stand-in for System.DirectoryServices.AccountManagement, the Windows domain directory, which
// works on Windows only. The domain's users are the accounts of a passwd-format file, one a line
// (its first field is the user name), in file order: /etc/passwd, or the file named by the
// environment variable DOMAIN_USERS_FILE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Domain = 1
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType)
        {
        }

        internal IEnumerable<string> UserNames()
        {
            string file = Environment.GetEnvironmentVariable("DOMAIN_USERS_FILE");
            return File.ReadAllLines(string.IsNullOrEmpty(file) ? "/etc/passwd" : file)
                .Where(line => line.Trim().Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split(':')[0].Trim());
        }

        public void Dispose()
        {
        }
    }

    public abstract class Principal : IDisposable
    {
        protected Principal(PrincipalContext context)
        {
            Context = context;
        }

        internal PrincipalContext Context { get; }

        public string SamAccountName { get; set; }

        public void Dispose()
        {
        }
    }

    public class UserPrincipal : Principal
    {
        public UserPrincipal(PrincipalContext context) : base(context)
        {
        }
    }

    public class PrincipalSearcher : IDisposable
    {
        readonly Principal _query;

        public PrincipalSearcher(Principal query)
        {
            _query = query;
        }

        // The query's empty filter matches every user.
        public PrincipalSearchResult<Principal> FindAll()
        {
            return new PrincipalSearchResult<Principal>(_query.Context.UserNames().Select(name => (Principal)new UserPrincipal(_query.Context) { SamAccountName = name }).ToList());
        }

        public void Dispose()
        {
        }
    }

    public class PrincipalSearchResult<T> : IEnumerable<T>, IDisposable
    {
        readonly List<T> _found;

        internal PrincipalSearchResult(List<T> found)
        {
            _found = found;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _found.GetEnumerator();
        }

        Collections.IEnumerator Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
