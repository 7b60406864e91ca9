/*
 * Lists the user accounts of the current domain and writes their SAM account names, except krbtgt,
 * to WinUserInfo.json in the working directory as {"users":[{"name":...}]}. Main gathers one
 * JObject per account into a list, then copies that list into a JArray under the "users" key
 * before writing.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Threading;

//https://learn.microsoft.com/ko-kr/dotnet/api/system.directoryservices.accountmanagement.principalsearcher.findall?view=net-8.0
//https://learn.microsoft.com/ko-kr/dotnet/api/system.string?view=net-8.0

using Newtonsoft.Json.Linq;


class Program
{
    static void Main(string[] args)
    {
        List<JObject> objs = null;
        JObject joUser = null;

        JArray ja = new JArray();
        objs = new List<JObject>();         // 기존 리스트가 null이라면 대입해줘서 비워줌

        JObject jo = new JObject();

        string jsonFilePath;

        using (PrincipalContext context = new PrincipalContext(ContextType.Domain))
        {
            // An empty UserPrincipal as the query filter sets no properties, so FindAll returns
            // every user in the domain.
            using (UserPrincipal query = new UserPrincipal(context))
            using (PrincipalSearcher searcher = new PrincipalSearcher(query))
            using (PrincipalSearchResult<Principal> results = searcher.FindAll())
            // 도메인의 모든 사용자 목록을 찾습니다.
            foreach (UserPrincipal account in results)
            {
                if (account != null)
                {
                    joUser = new JObject();
                    joUser.Add("name", account.SamAccountName);      // 계정 이름 
                    // The krbtgt entry is built but never added, so it is absent from the output.
                    if (account.SamAccountName != "krbtgt") {
                        objs.Add(joUser);
                    }
                }

            }
        }
        foreach (JObject j in objs)
        {
            ja.Add(j);
        }
        jo.Add("users", ja);

        jsonFilePath = Directory.GetCurrentDirectory();

        DirectoryInfo directory = new DirectoryInfo(jsonFilePath);

        // If the directory is missing, the message stays on screen for five seconds and the
        // program exits without writing.
        if (!directory.Exists)
        {
            Console.WriteLine("경로가 존재하지 않습니다.");
            Thread.Sleep(5000);
            return;
        }

        jsonFilePath += @"\WinUserInfo.json";

        // WriteAllText overwrites any existing WinUserInfo.json.
        File.WriteAllText(jsonFilePath, jo.ToString());



    }

}
