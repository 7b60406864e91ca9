/*
 * Reads a JSON file of comment groups into the static commentList, flattening each group's nested
 * row and column objects into one list of tabledata entries. GetCommentData rebuilds the list on
 * every call, so earlier results are discarded.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace TDBEditor
{
    public class Comment
    {
        /// <summary>
        /// Filled by GetCommentData. If parsing fails partway, it keeps the groups that were
        /// completed before the failure.
        /// </summary>
        public static List<Comment> commentList;

        public string id { get; set; }
        public string name { get; set; }
        public List<tabledata> tableList;

        public static bool GetCommentData(string strFilePath)
        {
            // Reset before the try block, so a failed load never leaves entries from an earlier
            // call.
            commentList = new List<Comment>();

            try
            {

                JToken jsonData;
                using (StreamReader sr = File.OpenText(strFilePath))
                {
                    using (JsonTextReader reader = new JsonTextReader(sr))
                    {
                        jsonData = JToken.ReadFrom(reader);
                    }
                }

                IEnumerable<JToken> groups = jsonData["groups"];

                // For example, a group {"id":"g1","name":"N","comments":{"3":{"B":"note"}}} yields
                // one tabledata with row "3", col "B" and text "note".
                foreach (var item in groups)//groups
                {
                    var commentGroup = new Comment
                    {
                        id = item["id"].ToString(),
                        name = item["name"].ToString(),
                        tableList = new List<tabledata>()
                    };

                    IEnumerable<JToken> comments = item["comments"];
                    foreach (var table in comments)//comments
                    {
                        // Enumerating the comments object yields JProperty entries, and the
                        // property name is the row key.
                        var strRow = table.ToObject<Newtonsoft.Json.Linq.JProperty>().Name;//row

                        // Enumerating a JProperty yields its single value, the row's object of
                        // columns.
                        IEnumerable<JToken> col = table;
                        foreach (var colelement in col)//col
                        {
                            IEnumerable<JToken> colList = colelement;
                            foreach (var colIndex in colList)//col
                            {
                                // Each column is a property whose name is the column key and whose
                                // value becomes the text.
                                JProperty colIndexProperty = (JProperty)colIndex;
                                var tableItem = new tabledata()
                                {
                                    row = strRow,
                                    col = colIndexProperty.Name,
                                    text = colIndexProperty.Value.ToString(),
                                };
                                commentGroup.tableList.Add(tableItem);
                            }
                        }
                    }

                    commentList.Add(commentGroup);
                }

                return true;
            }
            catch (Exception)
            {

                // Missing keys, a bad cast or an unreadable file all end here with false.
                return false;
            }

        }

        public class tabledata
        {
            public string row { get; set; }
            public string col { get; set; }
            public string text { get; set; }
        }
    }
}
