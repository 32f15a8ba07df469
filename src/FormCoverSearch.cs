/*
 * Searches an online catalogue for album or DVD covers and lets the user view, save or look up the
 * results. The filter combo boxes feed searchfirst, which packs their text into a SearchInfo and
 * hands it to search; search calls the web service, fills the list view with one entry per
 * returned Item and then downloads a thumbnail for each. Only a search that succeeded is kept in
 * si, and the paging buttons re-run that stored query with a changed page number. The Item stored
 * in each list entry's Tag is what the show, info, similar and save actions later read. Search
 * terms in listBoxTerms can be dragged onto any filter box, where they are appended to its text.
 */
using System;
using System.Windows.Forms;
using MusicPlayer.com.amazon.webservices;
using System.Drawing;

namespace MusicPlayer
{
        public partial class FormCoverSearch : Form
        {
                public FormCoverSearch()
                {
                        // The Classical radio button starts unchecked, so running
                        // fixclassicalcombos after the designer setup starts the three
                        // classical-only boxes disabled.
                        InitializeComponent();
                        this.Icon = Common.formmain.Icon;

                        fixclassicalcombos();
                }

		/// <summary>
		/// Enables Composer, Orchestra and Conductor only while Classical is selected; it runs once
		/// at construction and again on every CheckedChanged of the three radio buttons.
		/// </summary>
		private void fixclassicalcombos()
		{
			bool flen=radioButtonClassicalCD.Checked;

			comboBoxComposer.Enabled=flen;
			comboBoxOrchestra.Enabled=flen;
			comboBoxConductor.Enabled=flen;
		}

		/// <summary>
		/// Last query that returned results; stays null until the first successful search, and the
		/// paging handlers do nothing while it is null.
		/// </summary>
		private SearchInfo si;

		// One missing-cover picture serves every search; the image list keeps the bitmap it is given.
		private Bitmap bmmissing=Common.loadimage(Common.fpathmissing);

		/// <summary>
		/// Path shown in the window title on Shown; when it is non-empty and not remote, Save
		/// writes there without asking.
		/// </summary>
		public string fpathcover="";

		/// <summary>
		/// Builds the list caption, or with flforsearch only "artist title" for a new keyword
		/// search. Example: artist "A", title "T", format "Audio CD", large image 500x500 gives
		/// "500x500 A-T (Audio CD)"; with flforsearch it gives "A T", and with no artist " T".
		/// </summary>
		private string getcovertitle(Item i,bool flforsearch)
		{
			ItemAttributes ia=i.ItemAttributes;

			string st="";

			if(ia.Artist!=null && ia.Artist.Length>0) st=ia.Artist[0];

			if(flforsearch) return st+" "+ia.Title;

			if(st!="") st+="-"+ia.Title;
			else st=ia.Title;

			if(ia.Format!=null && ia.Format.Length>0)
			{
				st+=" ("+ia.Format[0]+")";
			}

			// The size prefix comes from the large image if there is one, otherwise from the
			// medium image, matching the order getcover downloads them in.
			if(i.LargeImage!=null)
			{
				st=i.LargeImage.Width.Value.ToString()+"x"+
					i.LargeImage.Height.Value.ToString()+" "+
					st;
			}
			else if(i.MediumImage!=null)
			{
				st=i.MediumImage.Width.Value.ToString()+"x"+
					i.MediumImage.Height.Value.ToString()+" "+
					st;
			}

			return st;
		}

		/// <summary>
		/// Order matches the entries in listBoxServers, so the selected list index picks the
		/// endpoint directly.
		/// </summary>
		private string[] mwebserversurls=new string[]{"http://soap.amazon.com/onca/soap?Service=AWSECommerceService",
				"http://soap.amazon.co.uk/onca/soap?Service=AWSECommerceService",
				"http://soap.amazon.de/onca/soap?Service=AWSECommerceService",
				"http://soap.amazon.fr/onca/soap?Service=AWSECommerceService",
				"http://soap.amazon.ca/onca/soap?Service=AWSECommerceService",
				"http://soap.amazon.co.jp/onca/soap?Service=AWSECommerceService"};

		private bool search(SearchInfo si)
		{
			// With all general filters empty, Music and DVD searches return false without a
			// message; Classical still runs if composer, orchestra or conductor has text.
			if(si.keywords=="" && si.title=="" && si.artist=="" && si.musiclabel=="")
			{
				if(si.searchindex=="Music" || si.searchindex=="DVD") return false;
				if(si.searchindex=="Classical" && si.composer=="" && si.orchestra=="" &&
					si.conductor=="") return false;
			}
			toolStripStatusLabel1.Text="Searching...";
			// Lets the status text repaint before the blocking web service call.
			Application.DoEvents();

			com.amazon.webservices.AWSECommerceService service=new MusicPlayer.com.amazon.webservices.AWSECommerceService();

			// -1 means no server was picked, so the proxy keeps its built-in URL.
			if(si.server!=-1) service.Url=mwebserversurls[si.server];

			ItemSearch itemSearch=new MusicPlayer.com.amazon.webservices.ItemSearch();
			itemSearch.AWSAccessKeyId="YOUR_AWS_ACCESS_KEY_ID";

			ItemSearchRequest itemRequest=new MusicPlayer.com.amazon.webservices.ItemSearchRequest();

			itemRequest.SearchIndex=si.searchindex;
			itemRequest.Keywords=si.keywords;
			if(si.searchindex=="Music" || si.searchindex=="Classical")
			{
				itemRequest.Title=si.title;
				itemRequest.Artist=si.artist;
				itemRequest.MusicLabel=si.musiclabel;
			}
			if(si.searchindex=="Classical")
			{
				itemRequest.Conductor=si.conductor;
				itemRequest.Orchestra=si.orchestra;
				itemRequest.Composer=si.composer;
			}
			// For DVD the artist and label boxes are sent as Actor and Publisher, which is why
			// their labels read "Artist / Actor" and "Label / Studio".
			if(si.searchindex=="DVD")
			{
				itemRequest.Title=si.title;
				itemRequest.Actor=si.artist;
				itemRequest.Publisher=si.musiclabel;
			}
			// The page number goes into the request, so Next and Previous only change si.page and
			// call search again.
			itemRequest.ItemPage=si.page.ToString();

			itemRequest.ResponseGroup=new string[]{"Medium"};

			itemSearch.Request=new ItemSearchRequest[]{itemRequest};

			ItemSearchResponse response=null;

			try
			{
				response=service.ItemSearch(itemSearch);
			}
			catch(Exception er)
			{
				Common.showerror(er.Message);
				return false;
			}
			finally
			{
				// Clears the status whether the call returned or threw.
				toolStripStatusLabel1.Text="";
			}

			if(response==null)
			{
				Common.showerror("Web service error!");
				return false;
			}

			if(response.Items==null)
			{
				Common.showerror("Server error!");
				return false;
			}

			com.amazon.webservices.Items its=response.Items[0];

			if(its.Request.Errors!=null)
			{
				Common.showerror(its.Request.Errors[0].Message);
				return false;
			}

			if(its.Item==null)
			{
				Common.showerror("No results found!");
				return false;
			}

		        // Old results are dropped only after a usable response, so a failed search or page
		        // change leaves the previous page on screen.
		        listViewCovers.Items.Clear();
                        imageListCovers.Images.Clear();

                        // Index 0 is the placeholder picture; every new entry points at it until
                        // its own thumbnail arrives.
                        imageListCovers.Images.Add(bmmissing);

			groupBoxResults.Text="Results (page "+si.page.ToString()+")";

			// The first pass lists every result by caption before any picture is fetched, so the
			// list is complete while the slower downloads run.
			for(int j=0;j<its.Item.Length;j++)
			{
				Item i=its.Item[j];

				System.Windows.Forms.ListViewItem li=listViewCovers.Items.Add(getcovertitle(i,false));
				li.Tag=i;
				li.ImageIndex=0;
			}

			for(int j=0;j<listViewCovers.Items.Count;j++)
			{
				ListViewItem li=listViewCovers.Items[j];
				Item i=(Item)li.Tag;
				if(i.MediumImage!=null)
				{
					toolStripStatusLabel1.Text="Downloading "+li.Text+"...";
					Bitmap bm=Common.loadimage(i.MediumImage.URL);
					if(bm!=null)
					{
						imageListCovers.Images.Add(Common.getthumb(bm));
                                                // The thumbnail just added is the last image, so
                                                // Count-1 is its index; the full bitmap is no longer
                                                // needed once the thumbnail is made.
                                                li.ImageIndex=imageListCovers.Images.Count-1;
                                                bm.Dispose();
                                       } 
				}
			}
			toolStripStatusLabel1.Text="";

			return true;
                }

		/// <summary>
		/// Appends with a space when the box already has text, so dropping "Live" on "Best of"
		/// gives "Best of Live".
		/// </summary>
		private void addtexttocombo(ComboBox cb,string st)
		{
			if(cb.Text=="")
			{
				cb.Text=st;
				return;
			}

			cb.Text=cb.Text+" "+st;
		}

		/// <summary>
		/// Reads a box's text and records it at the top of that box's drop-down history; empty text
		/// and text already in the list are not added.
		/// </summary>
		private string getcombotext(ComboBox cb)
		{
			string s=cb.Text;

			if(s!="" && !cb.Items.Contains(s)) cb.Items.Insert(0,s);

			return s;
		}

		/// <summary>
		/// Starts a new query from the current filters, with the server taken from the list
		/// selection if any.
		/// </summary>
		private void searchfirst()
		{
			SearchInfo sinew=new SearchInfo();
			
			if(radioButtonCD.Checked) sinew.searchindex="Music";
			if(radioButtonClassicalCD.Checked) sinew.searchindex="Classical";
			if(radioButtonDVD.Checked) sinew.searchindex="DVD";

			sinew.keywords=getcombotext(comboBoxKeywords);
			sinew.title=getcombotext(comboBoxTitle);
			sinew.artist=getcombotext(comboBoxArtist);
			sinew.musiclabel=getcombotext(comboBoxLabel);
			sinew.composer=getcombotext(comboBoxComposer);
			sinew.orchestra=getcombotext(comboBoxOrchestra);
			sinew.conductor=getcombotext(comboBoxConductor);
			
			if(listBoxServers.SelectedIndex!=-1) sinew.server=listBoxServers.SelectedIndex;

			// si is replaced only when the search returned results, so paging keeps working on the
			// last good query after a failed one.
			if(search(sinew)) si=sinew;
		}

		/// <summary>
		/// Downloads the large picture, falling back to the medium one; returns null and shows an
		/// error when neither exists or the download fails.
		/// </summary>
		private Bitmap getcover(Item i)
        	{
			Bitmap bm=null;

			toolStripStatusLabel1.Text="Downloading...";
			Application.DoEvents();

                        if(i.LargeImage!=null)
                        {
                                bm=Common.loadimage(i.LargeImage.URL);
			}
                        else if(i.MediumImage!=null)
                        {
                                bm=Common.loadimage(i.MediumImage.URL);
       			}

			toolStripStatusLabel1.Text="";

			if(bm==null) Common.showerror("No cover found or problem with the download!");

			return bm;
		}

		private void showbig()
		{
                        if(listViewCovers.SelectedItems.Count==0) return;

                        Item i=(Item)listViewCovers.SelectedItems[0].Tag;

			Bitmap bm=getcover(i);

			if(bm==null) return;

                        // The cover window is sized to the picture's own pixels and shown modally.
                        FormCover f=new FormCover();
			f.Icon=this.Icon;
                        f.ClientSize=new Size(bm.Width,bm.Height);
                        f.pictureBoxCover.Image=bm;
                        f.ShowDialog();
		}

		/// <summary>
		/// Clears only the text; the drop-down histories collected by getcombotext are kept.
		/// </summary>
		private void clearsearch()
		{
			comboBoxKeywords.Text="";
			comboBoxTitle.Text="";
			comboBoxArtist.Text="";
			comboBoxLabel.Text="";
			comboBoxComposer.Text="";
			comboBoxOrchestra.Text="";
			comboBoxConductor.Text="";
		}

		#region Event handlers

		private void FormCoverSearch_Shown(object sender, EventArgs e)
		{
			if(fpathcover=="") this.Text="Cover search";
			else this.Text="Cover search - "+fpathcover;

			//The first saved term becomes the keywords; nothing is searched yet

			if(listBoxTerms.Items.Count==0) return;

			clearsearch();

			if(listBoxTerms.Items.Count>0)
			{
				addtexttocombo(comboBoxKeywords,listBoxTerms.Items[0].ToString());
			}
		}

		private void buttonSearch_Click(object sender, EventArgs e)
		{
			searchfirst();
		}

                private void toolStripButtonShow_Click(object sender, EventArgs e)
                {
			showbig();
		}

		private void listViewCovers_DoubleClick(object sender, EventArgs e)
		{
			showbig();
		}

                private void toolStripButtonShowInfo_Click(object sender, EventArgs e)
                {
			if(listViewCovers.SelectedItems.Count==0) return;

			Item i=(Item)listViewCovers.SelectedItems[0].Tag;

			if(i.DetailPageURL=="") return;

			Uri detailuri;
			// Only absolute http or https links are passed to the shell, so other schemes in the
			// returned link are not launched.
			if(!Uri.TryCreate(i.DetailPageURL,UriKind.Absolute,out detailuri) ||
				(detailuri.Scheme!=Uri.UriSchemeHttp && detailuri.Scheme!=Uri.UriSchemeHttps)) return;

			System.Diagnostics.Process.Start(detailuri.AbsoluteUri);
		}

		private void toolStripButtonSearchForSimilar_Click(object sender, EventArgs e)
		{
			if(listViewCovers.SelectedItems.Count==0) return;

			Item i=(Item)listViewCovers.SelectedItems[0].Tag;

			// The other filters are emptied so the new query uses only the keywords taken from the
			// selected result.
			clearsearch();

			comboBoxKeywords.Text=getcovertitle(i,true);
			
			searchfirst();
		}

		private void toolStripButtonSave_Click(object sender, EventArgs e)
		{
			if(listViewCovers.SelectedItems.Count==0) return;

			string fpath="";

			// A local cover path from the caller is overwritten directly; otherwise the user picks
			// a file starting from the configured cover file name.
			if(fpathcover!="" && !Common.isfileremote(fpathcover)) fpath=fpathcover;
			else
			{
				saveFileDialog1.FileName=Options.coverfilename;
				if(saveFileDialog1.ShowDialog()!=DialogResult.OK) return;
				fpath=saveFileDialog1.FileName;
			}

			Item i=(Item)listViewCovers.SelectedItems[0].Tag;

			Bitmap bm=getcover(i);
			if(bm==null) return;

			try
			{
				// The file is always written as JPEG, whatever extension was chosen.
				// A stream keeps Mono's path mapping, which its GDI+ file save does not apply.
				using(System.IO.FileStream fs=new System.IO.FileStream(fpath,System.IO.FileMode.Create))
					bm.Save(fs,System.Drawing.Imaging.ImageFormat.Jpeg);
			}
			catch(Exception ex)
			{
				Common.showerror(ex.Message);
				return;
			}
			finally
			{
				// The downloaded bitmap is released on success and on failure.
				bm.Dispose();
			}

			MessageBox.Show("Cover saved to "+fpath,"Success",
				MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void toolStripButtonPreviousPage_Click(object sender, EventArgs e)
		{
			// Page 1 is the lower bound; if the earlier page cannot be fetched the number is put
			// back so si still matches what is on screen.
			if(si==null || si.page==1) return;

			si.page--;

			if(!search(si)) si.page++;
		}

		private void toolStripButtonNextPage_Click(object sender, EventArgs e)
		{
			if(si==null) return;

			// Example: on page 3 a failed search for page 4 restores 3, so the next try asks for 4
			// again.
			si.page++;

			if(!search(si)) si.page--;
		}

		private void listBoxTerms_MouseDown(object sender, MouseEventArgs e)
		{
			// -1 means the press was below the last item, so no drag starts.
			int i=listBoxTerms.IndexFromPoint(e.X,e.Y);

			if(i==-1) return;

			// The term object itself is the drag data; the combo boxes read it back as text.
			this.DoDragDrop(listBoxTerms.Items[i],DragDropEffects.Copy);
		}

		private void comboBoxKeywords_DragEnter(object sender, DragEventArgs e)
		{
			// Accepts only text drags that allow copying; without setting Effect the drop is
			// refused.
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			e.Effect=DragDropEffects.Copy;
		}

		private void comboBoxKeywords_DragDrop(object sender, DragEventArgs e)
		{
			// The same test runs again on drop, so only text offered for copying is appended to
			// the keywords.
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			addtexttocombo(comboBoxKeywords,e.Data.GetData(DataFormats.Text).ToString());
		}

		private void comboBoxTitle_DragEnter(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			e.Effect=DragDropEffects.Copy;
		}

		private void comboBoxTitle_DragDrop(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			addtexttocombo(comboBoxTitle,e.Data.GetData(DataFormats.Text).ToString());
		}

		private void comboBoxArtist_DragEnter(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			e.Effect=DragDropEffects.Copy;
		}

		private void comboBoxArtist_DragDrop(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			addtexttocombo(comboBoxArtist,e.Data.GetData(DataFormats.Text).ToString());
		}

		private void comboBoxLabel_DragEnter(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			e.Effect=DragDropEffects.Copy;
		}

		private void comboBoxLabel_DragDrop(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			addtexttocombo(comboBoxLabel,e.Data.GetData(DataFormats.Text).ToString());
		}

		private void comboBoxComposer_DragEnter(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			e.Effect=DragDropEffects.Copy;
		}

		private void comboBoxComposer_DragDrop(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			addtexttocombo(comboBoxComposer,e.Data.GetData(DataFormats.Text).ToString());
		}

		private void comboBoxOrchestra_DragEnter(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			e.Effect=DragDropEffects.Copy;
		}

		private void comboBoxOrchestra_DragDrop(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			addtexttocombo(comboBoxOrchestra,e.Data.GetData(DataFormats.Text).ToString());
		}

		private void comboBoxConductor_DragEnter(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			e.Effect=DragDropEffects.Copy;
		}

		private void comboBoxConductor_DragDrop(object sender, DragEventArgs e)
		{
			if((!e.Data.GetDataPresent(DataFormats.Text)) ||
				(e.AllowedEffect & DragDropEffects.Copy) == 0) return;

			addtexttocombo(comboBoxConductor,e.Data.GetData(DataFormats.Text).ToString());
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			clearsearch();
		}

		private void listBoxServers_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking a server searches the current filters on that server right away.
			searchfirst();
		}

		private void SearchIndex_Changed(object sender, EventArgs e)
		{
			fixclassicalcombos();
		}

		#endregion
	}
}
