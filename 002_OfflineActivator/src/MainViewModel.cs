/*
 * Backs a WPF window in which the user types a license key and picks an offline request file, then
 * activates or deactivates that license offline through the Cryptlex v3 web API. The property
 * setters raise PropertyChanged so that bound controls refresh. The two commands are built in the
 * constructor. The activate handler first validates the input, then pages through the license list
 * to turn the key into a license id, and then posts the request file to the matching offline
 * endpoint. Every outcome, success or failure, is reported to the user in a message box.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.Arm;
using System.Text;
using System.Text.Json;
using System.Windows;
using System.Windows.Input;

namespace OfflineActivator
{
    /// <summary>
    /// ViewModel for offline activator for Windows.
    /// </summary>
    internal class MainViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Both fields start empty, so the activate handler rejects any click until the user has
        /// supplied both values.
        /// </summary>
        private string _license = string.Empty;
        private string _filePath = string.Empty;

        /// <summary>
        /// Gets or sets the license key used for offline activation.
        /// </summary>
        public string License
        {
            get { return _license; }
            set 
            { 
                _license = value;
                OnPropertyChanged(nameof(License));
            }
        }

        /// <summary>
        /// Gets or sets file path for offline request.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                _filePath = value;
                OnPropertyChanged(nameof(FilePath));
            }
        }

        /// <summary>
        /// Opens the file picker; its command parameter is ignored.
        /// </summary>
        public ICommand ClickFileButton { get; }

        /// <summary>
        /// Its command parameter selects the mode: the text "Activate" means activation, and any
        /// other value means deactivation.
        /// </summary>
        public ICommand ClickActivateButton { get; }

        public MainViewModel()
        {
            ClickFileButton = new RelayCommand(OnFileButtonClick);
            ClickActivateButton = new RelayCommand(OnActivateButtonClick);
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// FilePath changes only when the dialog returns true; cancelling leaves the previous path
        /// in place.
        /// </summary>
        private void OnFileButtonClick(object parameter)
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = "DAT File (*.dat)|*.dat";

            if (dialog.ShowDialog() == true)
            {
                FilePath = dialog.FileName;
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so no network call happens until
        /// a key is entered and the request file exists.
        /// </summary>
        private async void OnActivateButtonClick(object parameter)
        {
            if (string.IsNullOrEmpty(_license))
            {
                MessageBox.Show("Please enter a license key.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if (string.IsNullOrEmpty(_filePath))
            {
                MessageBox.Show("Please enter a file path.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if (!File.Exists(_filePath))
            {
                MessageBox.Show(string.Format("File({0}) does not exist.", Path.GetFileName(_filePath)), "", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "YOUR_API_ACCESS_TOKEN");
                // The comparison is exact, so "activate" in lower case falls through to
                // deactivation.
                bool activate = parameter.ToString() == "Activate";
                string id = string.Empty;
                // Pages are numbered from 1. The post-increment sends page=1 first, then page=2,
                // and so on.
                int page = 1;

                try
                {
                    // The loop ends in one of three ways: a match sets id, an empty page breaks
                    // out, or an error status returns from the handler.
                    while (id == string.Empty)
                    {
                        var response = await client.GetAsync($"https://api.cryptlex.com/v3/licenses?page={page++}&limit=30");
                        if (response.IsSuccessStatusCode)
                        {
                            var data = JToken.Parse(await response.Content.ReadAsStringAsync());
                            // Select is lazy, so the tuples are rebuilt once by Any and again by
                            // foreach.
                            var arr = data.Select(l =>
                            {
                                return (key: l["key"].ToString(), id: l["id"].ToString(), expired: Convert.ToBoolean(l["expired"]), acts: Convert.ToInt32(l["totalActivations"]));
                            });

                            if (arr.Any() == false)
                                break;

                            foreach (var l in arr)
                            {
                                // Keys are matched by exact, case-sensitive string equality.
                                if (_license == l.key)
                                {
                                    // Activation refuses expired licenses. Deactivation refuses
                                    // licenses whose totalActivations is 0.
                                    if (activate)
                                    {
                                        if (l.expired)
                                        {
                                            MessageBox.Show("License key expired.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (l.acts == 0)
                                        {
                                            MessageBox.Show("License key is not activated.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                                            return;
                                        }
                                    }

                                    id = l.id;
                                    // This break leaves only the foreach; the while loop stops
                                    // because id is now non-empty.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            var data = JObject.Parse(await response.Content.ReadAsStringAsync());
                            MessageBox.Show(data["message"].ToString(), "", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }
                }
                catch (HttpRequestException err)
                {
                    // After this error, id is still empty, so the user also sees the invalid-key
                    // warning below.
                    MessageBox.Show(err.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // The id stays empty when no page held the key or when the lookup threw an
                // exception.
                if (string.IsNullOrEmpty(id))
                {
                    MessageBox.Show("License key is invalid.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // The response TTL is 3 * 3600 * 24 = 259200, which is three days when counted in
                // seconds. The request file's text is sent unchanged.
                var body = new
                {
                    licenseId = id,
                    offlineRequest = File.ReadAllText(_filePath),
                    responseTTL = 3 * 3600 * 24
                };

                // The anonymous type's property names become the JSON field names exactly as
                // written.
                using (var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(body), Encoding.UTF8, "application/json"))
                    try
                    {
                        // The same mode flag picks the offline-activate or offline-deactivate
                        // endpoint.
                        var response = await client.PostAsync($"https://api.cryptlex.com/v3/activations/{(activate ? "offline-activate" : "offline-deactivate")}", content);
                        if (response.IsSuccessStatusCode)
                        {
                            if (activate)
                            {
                                var data = JObject.Parse(await response.Content.ReadAsStringAsync());
                                // The response file is written beside the request file. For
                                // example, a request at dir\req.dat with key ABC gives
                                // dir\response_ABC.dat.
                                string resFile = Path.Join(Path.GetDirectoryName(_filePath), string.Format("response_{0}.dat", _license));
                                // WriteAllText replaces any earlier response file for the same
                                // key.
                                File.WriteAllText(resFile, data["offlineResponse"].ToString());
                                MessageBox.Show(string.Format("Offline activation successful.\n(Response file : {0})", resFile), "", MessageBoxButton.OK, MessageBoxImage.Information);
                            }
                            else
                            {
                                MessageBox.Show("Offline deactivation successful.", "", MessageBoxButton.OK, MessageBoxImage.Information);
                            }
                        }
                        else
                        {
                            // Error responses are read as JSON, and their "message" field is shown
                            // to the user.
                            var data = JObject.Parse(await response.Content.ReadAsStringAsync());
                            MessageBox.Show(data["message"].ToString(), "", MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                    catch (HttpRequestException err)
                    {
                        MessageBox.Show(err.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
            }
        }
    }
}
