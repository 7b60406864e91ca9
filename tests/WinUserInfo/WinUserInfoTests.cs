/*
 * Runs the WinUserInfo program in-process against a made-up user list and checks the JSON it
 * writes. The program gets its input path from the DOMAIN_USERS_FILE environment variable and
 * writes into the current directory, so the test sets both around the call and restores them
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.WinUserInfo
{
    public class WinUserInfoTests
    {
        [Fact]
        public void WritesEveryDomainUserButTheExactKrbtgtName()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string users = Path.Combine(folder, "passwd");
            // Four passwd-style lines. Only the lowercase krbtgt is expected to be dropped, so the
            // KRBTGT line checks that the match is case-sensitive.
            File.WriteAllText(users, "alice:x:1000:1000::/home/alice:/bin/sh\nkrbtgt:x:1001:1001::/:/bin/false\nKRBTGT:x:1002:1002::/:/bin/false\nbob:x:1003:1003::/home/bob:/bin/sh\n");
            string previous = Directory.GetCurrentDirectory();
            Environment.SetEnvironmentVariable("DOMAIN_USERS_FILE", users);
            Directory.SetCurrentDirectory(folder);
            try
            {
                Assembly.Load("WinUserInfo").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
                Environment.SetEnvironmentVariable("DOMAIN_USERS_FILE", null);
            }

            JObject written = JObject.Parse(File.ReadAllText(Path.Combine(folder, "WinUserInfo.json")));
            Assert.Equal(new[] { "alice", "KRBTGT", "bob" }, written["users"].Select(user => (string)user["name"]));
        }
    }
}
