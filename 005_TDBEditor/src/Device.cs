/*
 * Loads device definitions from a JSON file into the static deviceList. GetDeviceData parses the
 * whole file and walks its "devices" array. For each entry it copies name and protocol and adds
 * one station per element of that entry's "stations" array, keeping only the station name. Any
 * exception is written to Trace and ends the load.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;

namespace TDBEditor
{
    public class Device
    {
        public string protocol { get; set; }
        public string uuid { get; set; }    
        public string name { get; set; }

        public static List<Device> deviceList;

        public static void GetDeviceData(string deviceFile)
        {
            // The list is replaced before parsing starts, so a failed load leaves an empty or
            // partial list rather than the previous contents.
            deviceList = new List<Device>();

            try
            {
                JObject parsed;
                using (StreamReader reader = System.IO.File.OpenText(deviceFile))
                {
                    using (JsonTextReader jsonReader = new JsonTextReader(reader))
                    {
                        parsed = (JObject)JToken.ReadFrom(jsonReader);
                    }
                }

                JToken devices = parsed.SelectToken("devices");
               
                for (int i = 0; i < devices.Count(); i++)
                {
                    Device device = new Device
                    {
                        name = devices[i]["name"].ToString(),
                        protocol = devices[i]["protocol"].ToString(),
                    };

                    // If an entry lacks "stations", SelectToken gives null and Count throws, so
                    // that device and every later device are dropped.
                    JToken stations = devices[i].SelectToken("stations");

                    for (int j = 0; j < stations.Count(); j++)
                    {
                        device.stations.Add(new station
                        {
                            name = stations[j]["name"].ToString()
                        });
                    }

                    deviceList.Add(device);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetDeviceData exception - " + ex.Message);
            }
        }

        public class station
        {
            public string uuid { get; set; }
            public string name { get; set; }
        }

        public List<station> stations { get; set; } = new List<station>();
    }
}
