/*
 * Builds Google Places nearby-search requests from a keyword, a place type and either a radius or
 * distance ranking around the main map position, then downloads the XML reply and turns each
 * result into a Favourite marker with a cached, resized icon. Results go into the shared
 * MainForm.placesList and MainForm.ovlGooglePlaces overlay: searchForPlaces fills the list, and
 * showPlaces then puts its markers on the overlay, so a search must run before the show. A page
 * token in the reply enables the "More" button, which repeats the request with only that token.
 * Selecting a listed place adds a recoloured highlight marker with Id 999.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.MapProviders;
using System.Drawing.Imaging;
using System.Net;
using System.IO;
using System.Xml;

namespace velmelix
{
	public partial class SearchGooglePois : Form
	{

		/// <summary>
		/// Callbacks supplied by the owning form: locatePlace moves the map, and showMessage shows
		/// a timed message, for example for 2000 ms. They are not assigned in this class, so they
		/// must be set before a search or a list selection calls them.
		/// </summary>
		public delegate void dlgMapPositon(PointLatLng p_point, double p_zoomFactor, Boolean p_useOffset);
		public dlgMapPositon locatePlace;
		public dlgZoomToFitMap zoomMap;
		public delegate void dlgShowWait(String p_Message, int p_Time);
		public dlgShowWait showMessage;

		/// <summary>
		/// allTypeValuesList holds full entries such as "bar, pub", allBaseTypeValuesList holds the
		/// matching base names such as "bar" at the same index, and filteredTypeValuesList is the
		/// data source of lsbTypes.
		/// </summary>
		private List<string> allTypeValuesList = new List<string>();
		private List<string> allBaseTypeValuesList = new List<string>();
		private List<string> filteredTypeValuesList = new List<string>();
		private PointLatLng clickedPlacePosition;

		private string typeOfPlace = "";
		private string radius = "<dynamic>";
		/// <summary>
		/// rankOrRadiusKeyword is a ready query fragment, either "&amp;rankby=distance" or
		/// "&amp;radius=N". An empty pageTokenKeyword marks a first-page request, and nextPageToken
		/// holds the token from the last reply.
		/// </summary>
		private string rankOrRadiusKeyword = "";
		private string pageTokenKeyword = "";
		private string nextPageToken = "";
        private string[] radiusValues;
        private string activeKey = "";
		private string[] allTypeValues;
		private IndexComparer tt = new IndexComparer();
		/// <summary>
		/// These hold the fields of the result node being parsed and are overwritten on each loop
		/// pass in searchForPlaces.
		/// </summary>
		private string favName = "";
		private string favAddress = "";
		private string favLat = "";
		private string favLng = "";
		private string favType = "";
		private string favIcon = "";

		/// <summary>
		/// The initial size and position are the collapsed layout that collapse restores. listIndex
		/// numbers results in arrival order and is reset only on a first-page request, so a second
		/// page continues at 20, 21 and so on.
		/// </summary>
		private int initialHeight;
		private int initialWidth;
		private int initialLeft;
		private Boolean isExpanded;
		private int listIndex;

		public SearchGooglePois(string p_searchWord)
		{
			InitializeComponent();
			this.Top = MainForm.mainformTop + 100;
			// The form opens 100 pixels below the main form's top, with its right edge on the main
			// form's right edge.
			this.Left = MainForm.mainformLeft + MainForm.mainformWidth - this.Width;
			// The height is cut to end at the bottom of btnList and is then stored as the
			// collapsed height; this must happen before collapse, which restores these stored
			// values.
			this.Height = btnList.Top + btnList.Height;
			initialHeight = this.Height;
			initialWidth = this.Width;
			initialLeft = this.Left;
			collapse();

			lblResults.Text = "";

			if (!string.IsNullOrEmpty(p_searchWord))
			{
				DialogResult result = ValteLor.infoBox.Display("Copy search text?", "", "Yes", "No", 1);
				if (result == DialogResult.Yes)
				{
					txbSearchText.Text = p_searchWord;
				}
			}

			setActiveKey();
			fillTypes();
			// fillTypes replaces filteredTypeValuesList with a new list, so the data source can
			// only be bound after it runs.
			lsbTypes.DataSource = filteredTypeValuesList;
			fillRadius();
			setButtonState();
			// The default fragment is overwritten by setRankOrRadiusKeyword on every search; the
			// "More" button stays disabled until a reply carries a page token.
			rankOrRadiusKeyword = "&rankby=distance";			// first search sorts on distance
			btnNext20.Enabled = false;

			toolTip1.Active = MainForm.showTips;
			toolTip1.ShowAlways = true;
        }

        private void fillTypes()
		{
			// List of types, October 2018. Types in the second and later positions are synonyms for the first type.
			allTypeValues = new string[]
			{
				"accounting", "airport", "amusement_park, theme park", "aquarium, zoo aquatic", "art_gallery",
				"atm, cash dispenser", "bakery, patisserie confectionery", "bank", "bar, pub", "beauty_salon",
				"bicycle_store, bike_store", "book_store", "bowling_alley", "bus_station", "cafe",
				"campground, camping", "car_dealer", "car_rental", "car_repair", "car_wash",
				"casino", "cemetery, graveyard churchyard", "church, cathedral chapel", "city_hall", "clothing_store",
				"convenience_store", "courthouse", "dentist, orthodontist", "department_store", "doctor, physician medic",
				"electrician", "electronics_store", "embassy, consulate", "fire_station", "florist, flowers",
				"funeral_home", "furniture_store", "gas_station, petrol gasoline", "gym", "hair_care, hairdresser",
				"hardware_store", "hindu_temple", "home_goods_store", "hospital, clinic", "insurance_agency, assurance",
				"jewelry_store", "laundry, washing", "lawyer, jurist solicitor advocate", "library, mediatheque", "liquor_store",
				"local_government_office", "locksmith", "lodging, hotel hostel inn auberge", "meal_delivery, food", "meal_takeaway, food fastfood",
				"mosque, synagogue", "movie_rental", "movie_theater, cinema", "moving_company", "museum, exposition",
				"night_club", "painter, decorator", "park, playground recreation", "parking", "pet_store, animal",
				"pharmacy, drugstore", "physiotherapist", "plumber", "police", "post_office",
				"real_estate_agency", "restaurant, diner cafeteria pizzeria lunchroom brasserie", "roofing_contractor", "rv_park, camper caravan", "school, college academy university",
				"shoe_store", "shopping_mall", "spa, medicinal health baths sauna", "stadium, stade", "storage",
				"store, shop", "subway_station, underground metro", "supermarket, mart", "synagogue", "taxi_stand, cab",
				"train_station", "transit_station", "travel_agency", "veterinary_care", "zoo, wildlife"
			};
			// Each entry is a base type followed by optional synonyms after a comma; only the part
			// before the comma is sent to the service, e.g. "restaurant, diner ..." sends
			// "restaurant".
			allTypeValuesList.AddRange(allTypeValues);
            fillBaseTypes();
			// The filtered list is a separate copy, so clearing it while filtering leaves
			// allTypeValuesList intact.
			filteredTypeValuesList = new List<string>(allTypeValuesList);
		}

		/// <summary>
		/// Builds the base names in the same order as allTypeValuesList, e.g. "gas_station, petrol
		/// gasoline" gives "gas_station".
		/// </summary>
		private void fillBaseTypes()
		{
			foreach (string item in allTypeValuesList)
			{
				allBaseTypeValuesList.Add(getBaseTypeText(item));
			}
		}

        private void fillRadius()
		{
           // The spaces in values such as "10 000" are for display only; setRankOrRadiusKeyword
           // removes them, so that value becomes "&radius=10000".
           radiusValues = new string[]
            {
                "<dynamic>", "50", "100", 
                "200", "300", "500", "1000", "2000", "3000", "5000", "7000", "10 000",
				"20 000", "30 000", "50 000"
            };

			cmbRadius.Items.AddRange(radiusValues);
			cmbRadius.Text = "<dynamic>";
        }

        private void BtnSearchClick(object sender, EventArgs e)
		{
			// An empty type is allowed and searches all types; a typed type must match a known
			// base name, otherwise the search stops before any request.
			if( !string.IsNullOrEmpty(txbTypes.Text) ) 
			{ 
				if (!typeExists(txbTypes.Text))
				{
					showMessage("Type name does not exist",2000);
					return;
				}
			}


			if (!chkKeepResults.Checked)			// if 'Keep results' is not checked, 
			{
				BtnClearResultsClick(null, null);	// clear the screen before showing new results.
			}
			// A new search starts from the first page, also when earlier results are kept.
			pageTokenKeyword = "";

			// If search radius is <dynamic>, use rankby=distance to sort results by distance to middle of map. If search radius is not <dynamic>, use Google's own ranking algorithm.
			setRankOrRadiusKeyword();


			// Search for places matching the criteria.
			if (searchForPlaces() == 0)
			{
				// Zero means either no results or a failed request; in both cases no markers are
				// added to the map.
				return;
			}
			
			showPlaces();

		}

		private void BtnNext20Click(object sender, EventArgs e)
		{
			// A token request sends only the token and the key, so keyword, type and location come
			// from the earlier request. The list box is cleared but placesList is not, so the next
			// page is appended and fillLocations lists all pages; the return count is not checked
			// here.
			pageTokenKeyword = "pagetoken=" + nextPageToken;
			lblResults.Text = "";
			lsbLocations.Items.Clear();
			searchForPlaces();
			showPlaces();
		}

		private void BtnClearResultsClick(object sender, EventArgs e)
		{
			// Clearing the overlay before setButtonState leaves the "Clear map" button disabled;
			// collapse then shrinks the form back to its stored size.
			MainForm.ovlGooglePlaces.Markers.Clear();
			setButtonState();
			lblResults.Text = "";
			MainForm.placesList.Clear();				// It is also cleared at search button click, but if searching does not take place, 
			pageTokenKeyword = "";
			lsbLocations.Items.Clear();
			collapse();
		}

		private void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}


        //=====================================
        // Make the request and retrieve the results.
        //=====================================
        //
        //
        private int searchForPlaces()
		{
			// Exit if there is no internet connection
	        if (!InternetConnection.NetworkIsAvailable())
		    {
				// Returns 0 without sending anything when no network is reported.
				showMessage("No internet connection",2000);
				return 0;
	        }

			var keyWord = "";
			var keyWordText = "";

            if (!string.IsNullOrEmpty(txbSearchText.Text))
			{
				keyWordText = txbSearchText.Text.Trim();
				keyWord = "&keyword=" + keyWordText;
			}

			// ToString uses the current culture, so a decimal comma is turned into a dot before
			// the comma that separates the values; lat 52,37 and lng 4,89 give "52.37,4.89".
			var locationString = MainForm.MainMapPosition.Lat.ToString().Replace(",",".") + "," + MainForm.MainMapPosition.Lng.ToString().Replace(",", ".");
			
			// typeOfPlace is rebuilt on every call, and only the base name is sent, so "bar, pub"
			// becomes "&type=bar".
			typeOfPlace = "";
			if( !string.IsNullOrEmpty(txbTypes.Text) ) 
			{ 
				string typeKeyword = getBaseTypeText(txbTypes.Text.Trim());
				typeOfPlace = "&type=" + typeKeyword;
			}

			// The reply is copied into a memory stream and rewound to position 0, so it can be
			// parsed after the try block.
			Stream strm = new MemoryStream();
			try
			{
				string adress1 = "";
				string GooglePlacesURL = "https://maps.googleapis.com/maps/api/place/nearbysearch/xml";
				
				if (string.IsNullOrEmpty(pageTokenKeyword))
				{
					// A first-page request resets the numbering and sends, for example,
					// "?location=52.37,4.89&rankby=distance&keyword=museum&type=museum&key=...".
					listIndex=0;
					adress1 = "?location=" + locationString + rankOrRadiusKeyword + keyWord + typeOfPlace + "&key=" + activeKey;
				}
				else
				{
					adress1 = "?" + pageTokenKeyword + "&key=" + activeKey;
				}
				adress1 = GooglePlacesURL + adress1;

            WebRequest req = WebRequest.Create(adress1);							// Execute the request

            WebResponse resp = req.GetResponse();									// Get the response
            Stream streamResponse = resp.GetResponseStream();
            streamResponse.CopyTo(strm);
            strm.Position = 0;
			
			}
			catch (Exception err)
			{
				// Any exception while requesting shows the error and returns 0, leaving placesList
				// and the markers as they were.
				ValteLor.infoBox.Display("Could not find places.\nAre you connected to the Internet?\nError: " + err.Message + "\n" + err.StackTrace, "Error while calculating route");
				return 0;
			}

			XmlDocument xd = new XmlDocument();
			// With no resolver, loading the reply does not fetch any external resources it refers
			// to.
			xd.XmlResolver = null;
			xd.Load(strm);
			XmlElement rootNode = xd.DocumentElement;

			// get array of result nodes
			XmlNodeList resultNodes = rootNode.SelectNodes("./result");

			// Each result element becomes one marker; SelectSingleNode("type") takes only the
			// first of a result's type elements.
			foreach(XmlNode responseNode in resultNodes )
			{
				// get the various parts of the response
				XmlNode tmpNode;
				tmpNode = responseNode.SelectSingleNode("name");
				favName = tmpNode.InnerText;
				tmpNode = responseNode.SelectSingleNode("vicinity");
				favAddress = tmpNode.InnerText;
				tmpNode = responseNode.SelectSingleNode("type");
				favType = tmpNode.InnerText;
				tmpNode = responseNode.SelectSingleNode("icon");		// icon is an Uri
				favIcon = tmpNode.InnerText;
				tmpNode = responseNode.SelectSingleNode("geometry/location/lat");
				favLat = tmpNode.InnerText;
				tmpNode = responseNode.SelectSingleNode("geometry/location/lng");
				favLng = tmpNode.InnerText;

				// Check whether there are more than 20 results.
				tmpNode = rootNode.SelectSingleNode("next_page_token");
				// The token is read from the root, so every pass gets the same value; when the
				// reply has no result elements, this loop does not run and the earlier token and
				// button state remain.
				if (tmpNode == null)			// There is no more results
				{
					nextPageToken = "";
					btnNext20.Enabled = false;
				}
				else
				{
					nextPageToken = tmpNode.InnerText;	// there are more results. 
					btnNext20.Enabled = true;			// Button "More" is visible only if Google returned the key
				}

				// Get icon from Google and adapt size for use by "Just Mapz".
				Bitmap tempIcon = getGoogleIcon(favType, favIcon);

				// Construct a pointlatlng from the information in the XmlNode
				PointLatLng tmpPoint = new PointLatLng(general.MakeDoubleFromWebString(favLat),general.MakeDoubleFromWebString(favLng));

				Favourite tmpMarker;
				// A downloaded icon is drawn on a stem at MainForm.markerSize; without one, the
				// library's small blue marker is used.
				if (tempIcon != null)
				{
					tmpMarker = new Favourite(tmpPoint, ValteLor.MakeGraphic.PoiOnStem(tempIcon, MainForm.markerSize));
				}
				else
				{
					tmpMarker = new Favourite(tmpPoint, GMarkerGoogleType.blue_small);
				}
				tmpMarker.Offset = MainForm.PoiIconOffset;
				tmpMarker.Name = favName;
				tmpMarker.Address = favAddress;
				tmpMarker.Description = favType;
				tmpMarker.ToolTip = new GMapToolTip(tmpMarker);
				tmpMarker.ToolTip.Stroke = new Pen(Color.DarkBlue, 1);
				tmpMarker.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
				tmpMarker.ToolTip.Format.Alignment = StringAlignment.Near;
				// Voor tooltipText de routine gebruiken, die ook in db staat.
                tmpMarker.ToolTipText = db_manage.makeTooltipText("poi", "", favName, favAddress, "", "", favType, 9999,
						general.PuntLatLonString(tmpMarker.Position, " / "));

				tmpMarker.DragAllowed = false;
				// SequenceNr keeps the arrival order, which IndexComparer is used for when the
				// proximity sort is chosen.
				tmpMarker.SequenceNr = listIndex;
				MainForm.placesList.Add(tmpMarker);
				listIndex++;
			}
			// The whole list, including earlier pages and kept results, is sorted and counted, so
			// the label shows the total and not only this page.
			if (rbnAz.Checked)
			{
				MainForm.placesList.Sort(new NameAddressComparer());
			}
			else
			{
				MainForm.placesList.Sort(new IndexComparer());
			}
			showResultCount(MainForm.placesList.Count);
			// fillLocations lists placesList in the same order, so a list box index is also a
			// placesList index, which the selection handler relies on.
			fillLocations();
			// The return value counts only this reply's results.
			return resultNodes.Count;
		}

		/// <summary>
		/// Looks up the icon by place type in the shared MainForm.GoogleIconList. A hit returns a
		/// new copy of the cached bitmap; a miss downloads the icon, scales it to a markerSize
		/// square, caches it and returns that same bitmap. The loop does not stop early, so the
		/// last matching entry wins.
		/// </summary>
		private Bitmap getGoogleIcon(string p_type, string p_UriString)
		{
			Bitmap tempIcon = null;
			int size = MainForm.markerSize;

			if (MainForm.GoogleIconList.Count > 0)
			{
				foreach (GoogleIcon icon in MainForm.GoogleIconList)
				{
					if (icon.Type == p_type)
					{
						tempIcon = new Bitmap(icon.IconBitmap);
					}
				}
				if (tempIcon == null)
				{
					Bitmap realSizeIcon = new Bitmap(retrieveIconFromGoogle(p_UriString));
					tempIcon = new Bitmap(realSizeIcon, size, size);
					GoogleIcon tempStoreIcon = new GoogleIcon();
					tempStoreIcon.Type = p_type;
					tempStoreIcon.Uri = new Uri(p_UriString);
					tempStoreIcon.IconBitmap = tempIcon;
					MainForm.GoogleIconList.Add(tempStoreIcon);
				}
			}
			else
			{	// store first icon
					// An empty cache takes the same download path as a miss.
					Bitmap realSizeIcon = new Bitmap(retrieveIconFromGoogle(p_UriString));
					tempIcon = new Bitmap(realSizeIcon, size, size);
					GoogleIcon tempStoreIcon = new GoogleIcon();
					tempStoreIcon.Type = p_type;
					tempStoreIcon.Uri = new Uri(p_UriString);
					tempStoreIcon.IconBitmap = tempIcon;
					MainForm.GoogleIconList.Add(tempStoreIcon);
			}

			return tempIcon;
		}
		
		private Bitmap retrieveIconFromGoogle(string p_UriString)
		{
					// Downloads the image at the icon URI and decodes the response stream directly
					// into a Bitmap.
					WebRequest req = WebRequest.Create(p_UriString);							// Execute the request
					WebResponse resp = req.GetResponse();										// Get the response
					Stream streamResponse = new MemoryStream();
					streamResponse = resp.GetResponseStream();
					Bitmap tempIcon = new Bitmap(streamResponse);
					return tempIcon;
		}


		/// <summary>
		/// Examples: 0 gives "No places found", 1 gives "1 place found", 7 gives "7 places found".
		/// </summary>
		private void showResultCount(int p_aant)
		{
			switch (p_aant)
			{
				case 0:
					lblResults.Text = "No places found";
					break;
				case 1:
					lblResults.Text = "1 place found";
					break;
				default:
					lblResults.Text = p_aant.ToString() + " places found";
					break;
			}
		}


		private void showPlaces()
		{
			int i = 0;
			foreach (Favourite item in MainForm.placesList)
			{
        // De placesList wordt alleen aangemaakt als vanaf deze form wordt gezocht, terwijl de overlay ook in het hoofdscherm zichtbaar moet zijn.
				// vandaar dat de marker ook op de ovlGooglePlaces wordt geplaatst.
        MainForm.ovlGooglePlaces.Markers.Add(item);
				i++;
			}
			if (!isExpanded)
			{
				// The list is opened after the first results arrive, and setButtonState then
				// enables "Clear map" because the overlay now has markers.
				BtnListClick(null, null);
			}
			setButtonState();
		}

		private void setRankOrRadiusKeyword()
		{
			// Any other text, including text typed by hand, is used as a radius after removing
			// spaces.
			if (cmbRadius.Text == "<dynamic>" || string.IsNullOrEmpty(cmbRadius.Text))
			{
				rankOrRadiusKeyword = "&rankby=distance";
			}
			else
			{
				radius = cmbRadius.Text.Replace(" ", "");
				rankOrRadiusKeyword = "&radius=" + radius;
			}
		}

		private void CmbRadiusSelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void fillLocations()
		{
			int searchResults = MainForm.placesList.Count;
			// Each line is "Name, Address", in placesList order.
			lsbLocations.Items.Clear();
			lsbLocations.Refresh();
			for (int i = 0; i < searchResults; i++)
			{
				lsbLocations.Items.Add(MainForm.placesList[i].Name + ", " + MainForm.placesList[i].Address);
			}
		}
		
		private void SearchPlacesFormClosing(object sender, FormClosingEventArgs e)
		{
			// Markers stay on the main map after closing only when "Keep results" is checked.
			if (!chkKeepResults.Checked)
			{
				BtnClearResultsClick(null, null);
			}
			
		}

		private void BtnListClick(object sender, EventArgs e)
		{
			expandOrCollapse();
		}
		
		private void collapse()
		{
			this.Height = initialHeight;
			this.Width = initialWidth;
			this.Left = initialLeft;
			btnList.Text = "Show list";
			lblSort.Visible = false;
			rbnAz.Visible = false;
			rbnProximity.Visible = false;
			isExpanded = false;
		}
		
		private void expandOrCollapse()
		{
			// The choice depends on the current height and not on isExpanded: from the stored
			// height H the form grows to H + 200, while any other height, including one set by the
			// user, collapses it.
			if (this.Height == initialHeight)
			{
				this.Height = initialHeight + 200;
				btnList.Text = "Hide list";
				lblSort.Visible = true;
				rbnAz.Visible = true;
				rbnProximity.Visible = true;
				isExpanded = true;
				lsbLocations.Invalidate();
			}
			else
			{
				this.Height = initialHeight;
				this.Width = initialWidth;
				this.Left = initialLeft;
				btnList.Text = "Show list";
				lblSort.Visible = false;
				rbnAz.Visible = false;
				rbnProximity.Visible = false;
				isExpanded = false;
			}
		}
		
		private void LsbLocationsSelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignores selections that point past the list box or past placesList.
			if (lsbLocations.Items.Count == 0 || lsbLocations.SelectedIndex >= lsbLocations.Items.Count || lsbLocations.SelectedIndex >= MainForm.placesList.Count)
			{return;}

			// Only one highlight exists at a time: the old one is removed, the map is optionally
			// moved with zoom 12, and a goldenrod copy of the selected marker's image is added at
			// the same position with Id 999.
			removeAccentedMarker();
			clickedPlacePosition = MainForm.placesList[lsbLocations.SelectedIndex].Position;
			if (chkMoveMap.Checked)
			{	// The "locatePlace" function is implemented in the form function and hands control over to the method in the main form.
				locatePlace(clickedPlacePosition, 12, true);							// Move map to the selected location.
			}
			Bitmap orgImage = MainForm.placesList[lsbLocations.SelectedIndex].BackgroundImage;
			Bitmap recoloredImage = new Bitmap(recolorIconBitmap(orgImage, Color.Goldenrod));
			Favourite tempMarker2 = new Favourite(MainForm.placesList[lsbLocations.SelectedIndex].Position, recoloredImage);
			tempMarker2.Id = 999;
			tempMarker2.Offset = MainForm.PoiIconOffset;
			MainForm.ovlGooglePlaces.Markers.Add(tempMarker2);
		}

		private void removeAccentedMarker()		// loops through all markers on this form, searching for id = 999 (which means: accented marker).
		{
			// Every overlay marker is cast to Favourite. The loop must stop right after Remove,
			// because changing the collection invalidates the foreach enumerator.
			foreach (Favourite item in MainForm.ovlGooglePlaces.Markers){
				if (item.Id == 999)	{
					MainForm.ovlGooglePlaces.Markers.Remove(item);
					break;
				}
			}
		}
		
		private Bitmap recolorIconBitmap(Image p_image, Color p_color)
		{
			// Each channel becomes its value times the target fraction plus the same fraction,
			// clamped at 1, and alpha is kept. For Goldenrod (218,165,32), red is about 0.855: a
			// black pixel turns to 0.855 and a white pixel to 1.71, which is clamped to 1, so the
			// icon keeps its shape in goldenrod tones.
			float cr = (float)p_color.R / 255f;
			float cg = (float)p_color.G / 255f;
			float cb = (float)p_color.B / 255f;

			ColorMatrix matrix = new ColorMatrix(new float[][]
			{
				new float[] {cr, 0, 0, 0, 0},
				new float[] {0, cg, 0, 0, 0},
				new float[] {0, 0, cb, 0, 0},
				new float[] {0, 0, 0, 1, 0},
				new float[] {cr, cg, cb, 0, 1}
			});
			Image img = (Image)p_image;
			ImageAttributes attributes = new ImageAttributes();
			attributes.SetColorMatrix(matrix);
			Bitmap target = new Bitmap(img.Width, img.Height);
			Graphics graphics = Graphics.FromImage(target);
			Rectangle rect = new Rectangle(0, 0, img.Width, img.Height);
			graphics.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
			return target;
		}

        private void setActiveKey()
        {
            // One of two keys is chosen by whether the current second is below 30. This runs only
            // in the constructor, so the key stays fixed while the form is open.
            if (DateTime.Now.Second<30)
            {
                activeKey = "YOUR_PLACES_API_KEY_1";
            }
            else
            {
                activeKey = "YOUR_PLACES_API_KEY_2";
            }
        }
		
		private void RbnAzCheckedChanged(object sender, EventArgs e)
		{
			// Switching radio buttons fires CheckedChanged on both, and each handler acts only for
			// the newly checked one, so the list is sorted once. Only the list order changes, not
			// the map.
			if (rbnAz.Checked)
			{
				MainForm.placesList.Sort(new NameAddressComparer());
				fillLocations();
			}
		}

		private void RbnProximityCheckedChanged(object sender, EventArgs e)
		{
			if (rbnProximity.Checked)
			{
				MainForm.placesList.Sort(new IndexComparer());
				fillLocations();
			}
		}
		
		private void PxbInfoClick(object sender, EventArgs e)
		{
			help help = new help("help1.html", "search for pois", "Help");
			help.ShowDialog();
		}

        //
        // Filter the types list for the letters or word that are typed in the textbox.
        //
        private void TxbTypesTextChanged(object sender, EventArgs e)
		{
			// Matching is a case-sensitive substring test on the full entries including synonyms;
			// "pet" matches both "pet_store, animal" and "gas_station, petrol gasoline".
			string typeText = txbTypes.Text.Trim();
			// The binding is removed before the bound list is changed, and setting the data source
			// again makes the list box show the new content.
			lsbTypes.DataSource = null;
			filteredTypeValuesList.Clear();
			lsbTypes.Items.Clear();

			foreach (string item in allTypeValues)
			{
				if (item.Contains(typeText))
				{
					filteredTypeValuesList.Add(item);
				}
			}
			lsbTypes.DataSource = filteredTypeValuesList;
			setTypesListboxHeight();

			lsbTypes.Visible = true;
			// ErrorImage and InitialImage of pxbDropDown serve as the up and down arrow images.
			pxbDropDown.BackgroundImage = pxbDropDown.ErrorImage;			// the down arrow turns into an up arrow
		}

		private void setTypesListboxHeight()
		{
			if (lsbTypes.Items.Count == 0)
			{
				lsbTypes.Height = 0;
				return;
			}
			int maxHeight = this.Height - lsbTypes.Top - 40;
			// The height is one row more than the items, capped at 40 pixels above the form
			// bottom; with ItemHeight 13 and 3 items it is 52.
			lsbTypes.Height = Math.Min((lsbTypes.Items.Count + 1) * lsbTypes.ItemHeight, maxHeight);
		}

        private void LsbTypesClick(object sender, EventArgs e)
		{
			// Setting the text fires TxbTypesTextChanged, which shows the list again, so hiding
			// must come after this line.
			txbTypes.Text = lsbTypes.SelectedItem.ToString();
			lsbTypes.Visible = false;
			pxbDropDown.BackgroundImage = pxbDropDown.InitialImage;
			txbTypes.Focus();
		}

		private void TxbTypesKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				showTypesListbox();
				lsbTypes.Focus();
			}
			if(e.KeyCode == Keys.Return)
			{
				// Return completes the text to the only remaining entry when it is not already a
				// known type, so "super" becomes "supermarket, mart" before the search.
				if (lsbTypes.Items.Count == 1 && !typeExists(txbTypes.Text))
				{
					txbTypes.Text = lsbTypes.Items[0].ToString();
				}
				hideTypesListbox();
				BtnSearchClick(null, null);
			}
		}

		private void LsbTypesKeyDown(object sender, KeyEventArgs e)
		{
			// Up on the first item moves focus back to the text box.
			if (lsbTypes.SelectedIndex == 0)
			{
				if (e.KeyCode == Keys.Up)
				{
					txbTypes.Focus();
					return;
				}
			}

			if (e.KeyCode == Keys.Return)
			{
				if (lsbTypes.SelectedItem != null)
				{
					txbTypes.Text = lsbTypes.SelectedItem.ToString();
				}
				lsbTypes.Visible = false;
				pxbDropDown.BackgroundImage = pxbDropDown.InitialImage;
				txbTypes.Focus();
			}

		}

		private void LsbTypesEnter(object sender, EventArgs e)
		{
			// While a list box has focus there is no accept button, so Return there does not start
			// a search; Leave restores btnSearch.
			AcceptButton = null;
		}

		private void LsbTypesLeave(object sender, EventArgs e)
		{
			AcceptButton = btnSearch;
		}

		private void LsbLocationsEnter(object sender, EventArgs e)
		{
			AcceptButton = null;
		}

		private void LsbLocationsLeave(object sender, EventArgs e)
		{
			AcceptButton = btnSearch;
		}

		private void PxbDropDownClick(object sender, EventArgs e)
		{
			if (lsbTypes.Visible)
			{
				hideTypesListbox();
				return;
			}
			showTypesListbox();
		}
		
		private Boolean typeExists(string p_typeTxt)
		{
			// Only the part before the comma is compared, with an exact, case-sensitive match, so
			// "bar, anything" counts as a known type.
			string searchText = getBaseTypeText(p_typeTxt);
			foreach (string item in allBaseTypeValuesList)
			{
				if (searchText == item)
				{
					return true;
				}
			}
			return false;
		}
		
		private string getBaseTypeText(string p_txt)
		{
			// Text before the first comma, with no trimming; text without a comma is returned
			// whole.
			if(p_txt.Contains(","))
			{
				return p_txt.Substring(0, p_txt.IndexOf(","));
			}
			else
			{
				return p_txt;
			}
		}

		private void TxbSearchTextEnter(object sender, EventArgs e)
		{
			hideTypesListbox();
		}

		private void showTypesListbox()
		{
			// Both helpers act only on a change of visibility, keeping the arrow image in step
			// with the list.
			if (!lsbTypes.Visible)
			{
				setTypesListboxHeight();
				lsbTypes.Visible = true;
				pxbDropDown.BackgroundImage = pxbDropDown.ErrorImage;
			}
		}

		private void hideTypesListbox()
		{
			if (lsbTypes.Visible)
			{
				lsbTypes.Visible = false;
				pxbDropDown.BackgroundImage = pxbDropDown.InitialImage;
			}
		}

        private void TxbSearchTextDoubleClick(object sender, EventArgs e)
		{
			hideTypesListbox();
			BtnSearchClick(null, null);
		}

		private void PxbClearSerchTextClick(object sender, EventArgs e)
		{
			txbSearchText.Text = "";
		}

		private void PxbClearTypeTextClick(object sender, EventArgs e)
		{
			// Clearing the text fires the filter, which shows the list, so it is hidden
			// afterwards.
			txbTypes.Text = "";
			hideTypesListbox();
		}
		
		private void TxbSearchTextKeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// Return in the search box moves to the type box while the type list is open;
				// otherwise it searches.
				if (lsbTypes.Visible)
				{
					txbTypes.Focus();
				}
				else
				{
					BtnSearchClick(null, null);
				}
			}
		}

		private void setButtonState()
		{
			// The highlight marker also counts, so "Clear map" stays enabled while only a
			// highlight is on the overlay.
			if (MainForm.ovlGooglePlaces.Markers.Count > 0)
			{
				btnClearResults.Enabled = true;
			}
			else
			{
				btnClearResults.Enabled = false;
			}
		}
	}
}
