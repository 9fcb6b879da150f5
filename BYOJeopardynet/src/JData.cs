/*
 * Moves a board of topics and their amount, question and answer values between the in-memory
 * JBoard and several sources: an editor tree view, a semicolon-separated text file, an XML file, a
 * zip that holds that XML as content.xml, and an OpenDocument presentation. Loading clears the
 * board and then adds one JTopic at a time, so a failure partway leaves the topics already added.
 * Zipped load and save both go through FormMain.tempDir. Failures come back as false, usually
 * after a message box.
 */
namespace BYOJeopardy_net
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Xml;
    using ICSharpCode.SharpZipLib.Zip;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;

#pragma warning disable RECS0091 // Call 'GetEnumerator()' on collection before foreach statement
    public class JData
    {
		public JBoard board = new JBoard();

		public JData()
		{
		}

		/// <summary>
		/// Reads a three-level tree: root nodes are topics, their children are amounts, and each
		/// amount's children give the question or answer by node_type. Every node is cast to
		/// byoj_treenode, so any other node type throws, and the catch turns that into false.
		/// </summary>
		public  bool LoadFromTreeView(TreeView treeview)
		{
			FormProgress frm=new FormProgress();
			frm.Text="Loading Board";
			frm.Show();
			try
			{
				this.board.Clear();

				for(int i=0;i<treeview.Nodes.Count;i++)
				{
					frm.progressBar1.Value=Convert.ToInt32((float)i/treeview.Nodes.Count*100);
					byoj_treenode tn=(byoj_treenode)treeview.Nodes[i];
					JTopic t=new JTopic();
					// Any other root type still becomes a topic, but its name is left unset.
					if(tn.node_type==byoj_node_type.Topic||tn.node_type==byoj_node_type.Daily_Double)
					{
						t.name=tn.Text;
						Console.WriteLine("topic: " + tn.Text);
					}
					for(int j=0;j<tn.Nodes.Count;j++)
					{
						JValue v=new JValue();
						// Progress adds the share of finished topics to the current topic's share
						// of values: with 5 topics, i=1 and j=2 of 5 values gives 20 +
						// (3/5)(1/5)100 = 32.
						frm.progressBar1.Value=Convert.ToInt32((float)i/treeview.Nodes.Count*100+(((float)j+1)/tn.Nodes.Count)*(1/(float)treeview.Nodes.Count)*100);
						byoj_treenode tnj=(byoj_treenode)tn.Nodes[j];
						Console.WriteLine("amount: " + tnj.Text);
						v.value=tnj.Text;
						
						for(int k=0;k<tnj.Nodes.Count;k++)
						{
							byoj_node_type nt=((byoj_treenode)tnj.Nodes[k]).node_type;
							// Other child types are skipped. If an amount has several Question or
							// Answer children, the last one is kept.
							switch(nt)
							{
								case byoj_node_type.Question:
								{
									Console.WriteLine("question: " + tnj.Nodes[k].Text);
									v.question=tnj.Nodes[k].Text;
									break;
								}
								case byoj_node_type.Answer:
								{
									Console.WriteLine("answer: " + tnj.Nodes[k].Text);
									v.answer=tnj.Nodes[k].Text;
									break;
								}
							}
						}
						t.Add(v);
					}
					this.board.Add(t);
				}
				frm.progressBar1.Value=100;
			}
			catch(Exception e)
			{
				Console.WriteLine("Error: loading file..." + e.Message);
				MessageBox.Show("Error: loading BYOJeopardy from treeview" ,"Error Loading File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				frm.Dispose();
				return false;
			}
			frm.Dispose();
			return true;
		}

		/// <summary>
		/// Parses the layout that SaveJeopardy_not_as_XML writes: a topic name line, then
		/// amount;question;answer lines. A line with no semicolon ends the topic and stays in
		/// lString, and the outer loop then uses it as the next topic's name. For example, the
		/// lines Topic1, 100;Q;A, Topic2 give two topics.
		/// </summary>
		public  bool OpenFile_as_not_XML(string FileName)
		{
			StreamReader sr=null;
			try
			{
				this.board.Clear();
				sr=new StreamReader(FileName);
				string lString = sr.ReadLine();
				while (lString != null)
				{
					JTopic t=new JTopic();
					t.name=lString;
					lString = sr.ReadLine();
					while (lString != null)
					{
						JValue v=new JValue();
						string[] fields=lString.Split(';');
						if(fields.Length<=1) break;

						v.value=fields[0];
						// "%3B" must be decoded before "%25". A literal "%3B" was saved as
						// "%253B", which contains no "%3B", so the first replace leaves it alone
						// and the second gives back "%3B". In the other order it would end up as
						// ";".
						v.question=fields[1].Replace("%3B",";").Replace("%25","%");
						v.answer=fields[2].Replace("%3B",";").Replace("%25","%");
						t.Add(v);
						lString = sr.ReadLine();
					}
					this.board.Add(t);
				}
				sr.Close();

			}
			catch(Exception e)
			{
				if(sr!=null) sr.Close();
				Console.WriteLine("Error: opening file..." + e.Message);
				MessageBox.Show("Error: opening BYOJeopardy text file" ,"Error Opening File", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the XML that SaveJeopardy writes. The root is taken as the node after the first
		/// child, so the file is expected to begin with a declaration. Any child of a topic that is
		/// not topic_name is read as a value element.
		/// </summary>
		public  bool OpenFile(string FileName)
		{
			FormProgress frm=new FormProgress();
			frm.Text="Opening File";
			frm.Show();
			try
			{
				this.board.Clear();
				XmlDataDocument xmld=new XmlDataDocument();
				// With no resolver, external resources such as DTDs are not fetched during Load.
				xmld.XmlResolver=null;
				xmld.Load(FileName);
				XmlNode decl=xmld.FirstChild;
				XmlNode node=decl.NextSibling;
				// The invariant culture makes "1.0" parse the same on every machine. A version
				// below 1.0 skips parsing, so the board stays empty and the method still returns
				// true.
				decimal version=Convert.ToDecimal(node.Attributes.GetNamedItem("version").InnerText,CultureInfo.InvariantCulture);
				Console.WriteLine(version);
				if(version>=1.0M)
				{
					XmlNodeList NodeListTopics=node.ChildNodes;
					for (int p=0;p<NodeListTopics.Count;p++)
					{
						frm.progressBar1.Value=Convert.ToInt32((float)p/NodeListTopics.Count*100);
						XmlNode topicNode=NodeListTopics[p];
						XmlNodeList NodeListChild=topicNode.ChildNodes;
					
						JTopic t=new JTopic();

						for (int i=0;i<NodeListChild.Count;i++)
						{
							frm.progressBar1.Value=Convert.ToInt32((float)p/NodeListTopics.Count*100+(((float)i+1)/NodeListChild.Count)*(1/(float)NodeListTopics.Count)*100);
							XmlNode childNode=NodeListChild[i];
							if(childNode.Name=="topic_name")
							{
								Console.WriteLine("topic_name: " + childNode.InnerText);
								t.name=childNode.InnerText;
							}
							else
							{
//node is values
								XmlNodeList NodeListValue=childNode.ChildNodes;
								
								JValue v=new JValue();
							
								for (int j=0;j<NodeListValue.Count;j++)
								{
									XmlNode valueNode=NodeListValue[j];
									switch(valueNode.Name)
									{
										case "amount":
										{
											Console.WriteLine("amount: " + valueNode.InnerText);
											v.value=valueNode.InnerText;
											break;
										}
										case "question":
										{
											Console.WriteLine("question: " + valueNode.InnerText);
											v.question=valueNode.InnerText;
											break;
										}
										case "answer":
										{
											Console.WriteLine("answer: " + valueNode.InnerText);
											v.answer=valueNode.InnerText;
											break;
										}
									}
								}
								t.Add(v);
							}
						}
						this.board.Add(t);
					}

					frm.progressBar1.Value=100;

				}	
			}
			catch(System.Xml.XmlException e) when (e.Message.IndexOf("Data at the root level is invalid")>-1)
			{
				Console.WriteLine("Error: opening file...Xml Exception: " + e.Message);
				
				frm.Dispose();
				return this.OpenFile_as_not_XML(FileName);
			}
			catch(Exception e)
			{
				Console.WriteLine("Error: opening file..." + e.Message);
				MessageBox.Show("Error: opening BYOJeopardy xml file" ,"Error Opening File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				frm.Dispose();
				return false;
			}
			frm.Dispose();
			return true;
		}

		/// <summary>
		/// Unzips into FormMain.tempDir, the folder SaveJeopardyZipped packs, and then loads the
		/// content.xml found there through OpenFile.
		/// </summary>
		public  bool OpenJeopardyZipped(string FileName)
		{
			FormProgress frm=new FormProgress();
			frm.Text="UnZipping Files";
			frm.Show();
			frm.progressBar1.Value=25;
			String Opened_File;
			try
			{
				ExtractZipInto(FileName,FormMain.tempDir);
				frm.progressBar1.Value=75;
				Opened_File=FormMain.tempDir + "content.xml";
			}
			catch(ZipException e)
			{
				// A zip error with exactly this message passes the original file straight to
				// OpenFile, so a plain XML board opens through this same call. Any other zip error
				// returns false.
				if(e.Message == "Wrong Local header signature: 0x6D783F3C")
				{
					Opened_File=FileName;
				}
				else
				{
					MessageBox.Show("Error: Unzipping BYOJeopardy file, Unknown Zip Error: " + e.Message,
						"Error Unzipping File",MessageBoxButtons.OK,MessageBoxIcon.Error);
					frm.Dispose();
					return false;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error: Unzipping BYOJeopardy file, General Error: " + ex.Message,
					"Error Unzipping File",MessageBoxButtons.OK,MessageBoxIcon.Error);
				frm.Dispose();
				return false;
			}
			frm.progressBar1.Value=100;
			frm.Dispose();
			
			return this.OpenFile(Opened_File);
		}

		/// <summary>
		/// The first slide gives the topics and the amount shapes. Each amount links to the slide
		/// that holds its answer, and the question is on the slide right after it. Pictures are
		/// first brought into FormMain.tempMediaDir so that the img tags added to the text can
		/// refer to them.
		/// </summary>
		public bool ImportOpenDocumentPresentation(string FileName)
		{
			FormProgress frm=new FormProgress();
			frm.Text="UnZipping--OpenDocument Presentation Files";
			frm.Show();
			frm.progressBar1.Value=25;
			this.board.Clear();

			// GetTempPath ends in a separator, so Quiz.odp unzips into a folder named Quiz under
			// the temp path.
			string tempODPDir=Path.GetTempPath() + Path.GetFileNameWithoutExtension(FileName);
			try
			{
				ExtractZipInto(FileName,tempODPDir);
				frm.progressBar1.Value=50;
			}
			catch(ZipException e)
			{
				Console.WriteLine("Error: unzipping files, Unknown Zip Error: " + e.Message);
				frm.Dispose();
				return false;
			}
			catch(Exception e)
			{
				Console.WriteLine("Error: unzipping files, General Error: " + e.Message);
				MessageBox.Show("Error: Unzipping ODP file, General Error: " + e.Message +
					"\n Check to make sure the file is not open in another program",
					"Error Unzipping ODP File",MessageBoxButtons.OK,MessageBoxIcon.Error);
				frm.Dispose();
				return false;
			}
			frm.Text="UnZipping--Converting wmf files to png";
			frm.progressBar1.Value=60;
			//Convert wmf, if exists, to png
			if(Directory.Exists(tempODPDir+@"\Pictures"))
			{
				// Each WMF file is saved as a PNG with the same base name and then deleted, so the
				// copy loop below sees only the other pictures. Slide image links swap .wmf for
				// .png to match.
				string[] fileNames=Directory.GetFiles(tempODPDir +@"\Pictures","*.wmf");
				foreach(string wmfFileName in fileNames)
				{
					using(Bitmap bmp=new Bitmap(wmfFileName))
					{
						bmp.Save(FormMain.tempMediaDir + Path.GetFileNameWithoutExtension(wmfFileName) + ".png",ImageFormat.Png);
					}
					File.Delete(wmfFileName);
				}
				frm.Text="UnZipping--Copying jpg, png and gif files";
				frm.progressBar1.Value=70;
				fileNames=Directory.GetFiles(tempODPDir +@"\Pictures");
				foreach(string pictFileName in fileNames)
				{
					// A file whose name already exists in tempMediaDir is not copied, so the
					// earlier file is kept.
					if(!File.Exists(FormMain.tempMediaDir + Path.GetFileName(pictFileName)))
					{
						File.Copy(pictFileName,FormMain.tempMediaDir + Path.GetFileName(pictFileName));
					}
				}
			}
			frm.Text="UnZipping--Importing slides";
			frm.progressBar1.Value=80;
			XmlDataDocument xmld=new XmlDataDocument();
			xmld.XmlResolver=null;
			xmld.Load(tempODPDir+@"\content.xml");
			
			XmlNodeList slideNodes=xmld.GetElementsByTagName("draw:page");
			ArrayList tempValues=new ArrayList();
			for (int i=0;i<slideNodes.Count;i++)
			{
				XmlElement slideNode=(XmlElement)slideNodes[i];
				if(i==0)
				{
					//first slide holds the topics and values
					XmlNodeList ChildNodes=slideNode.GetElementsByTagName("draw:custom-shape");
					foreach (XmlElement childNode in ChildNodes)
					{
						XmlNodeList ListenerNodes=childNode.GetElementsByTagName("presentation:event-listener");
						// Shapes without a listener are topic headings and shapes with one are
						// amounts. Both keep svg:x and svg:y, with "cm" stripped, for the column
						// matching at the end.
						if(ListenerNodes.Count==0)
						{
							JTopic t=new JTopic();
							t.svgX=Convert.ToSingle(childNode.Attributes["svg:x"].Value.Replace("cm",""),CultureInfo.InvariantCulture);
							t.svgY=Convert.ToSingle(childNode.Attributes["svg:y"].Value.Replace("cm",""),CultureInfo.InvariantCulture);
							t.name=childNode.InnerText;
							this.board.Add(t);
						}
						else
						{
							JValue v=new JValue();
							tempValues.Add(v);
							v.svgX=Convert.ToSingle(childNode.Attributes["svg:x"].Value.Replace("cm",""),CultureInfo.InvariantCulture);
							v.svgY=Convert.ToSingle(childNode.Attributes["svg:y"].Value.Replace("cm",""),CultureInfo.InvariantCulture);
							v.value=childNode.InnerText;
							foreach(XmlElement listenerNode in ListenerNodes)
							{
								// Removing "#" leaves the target slide's name. If there are
								// several listeners, the last one's target is kept.
								string pageName=listenerNode.Attributes["xlink:href"].Value.Replace("#","");
								if(pageName!=null)
								{
									v.page=pageName;
								}
							}
						}
					}
				}
				else
				{
					foreach(JValue tJValue in tempValues)
					{
						// A slide whose draw:name matches an amount's page gives that amount's
						// answer, and the next slide gives its question. Image links are appended
						// after the text of each.
						if(slideNode.Attributes["draw:name"].Value==tJValue.page)
						{
							//this slide has answer
							tJValue.answer=slideNode.InnerText;
							XmlNodeList ImageNodes=slideNode.GetElementsByTagName("draw:image");
							foreach(XmlElement imgNode in ImageNodes)
							{
								if(imgNode.Attributes["xlink:href"]!=null)
								{
									string media_file_name=imgNode.Attributes["xlink:href"].Value.Replace(".wmf",".png");
									tJValue.answer+="<p><img src='"+ media_file_name +"' alt='"+ media_file_name +"' title='"+ media_file_name +"' /></p>";
								}
							}
							// Advancing i uses up the question slide, so the outer loop does not
							// test it for a page match. If the answer slide is the last slide, the
							// question stays unset.
							i++;
							if(i==slideNodes.Count) break;
							slideNode=(XmlElement)slideNodes[i];

							tJValue.question=slideNode.InnerText;
							ImageNodes=slideNode.GetElementsByTagName("draw:image");
							foreach(XmlElement imgNode in ImageNodes)
							{
								if(imgNode.Attributes["xlink:href"]!=null)
								{
									string media_file_name=imgNode.Attributes["xlink:href"].Value.Replace(".wmf",".png");
									tJValue.question+="<p><img src='"+ media_file_name +"' alt='"+ media_file_name +"' title='"+ media_file_name +"' /></p>";
								}
							}
						}
					} 
				}
			}
			//sort index
			tempValues.Sort(new CompSvgY());
			// After sorting with CompSvgY, each value is added to every topic whose svgX equals
			// its own exactly. A value that matches no topic's x is left off the board.
			foreach(JValue temp in tempValues)
			{
				foreach(JTopic t in this.board.Topics)
				{
					if(t.svgX==temp.svgX)
						t.Add(temp);
				}
			}
			frm.progressBar1.Value=100;
			frm.Dispose();

			return true;
		}

		/// <summary>
		/// Writes each file entry into targetDirectory, creating folders as needed; a null or empty
		/// target means the current directory. An entry whose resolved path does not start with the
		/// base folder plus a separator, such as ../x.txt, is skipped. Existing files are
		/// overwritten.
		/// </summary>
		private static void ExtractZipInto(string zipFileName, string targetDirectory)
		{
			string baseDir=Path.GetFullPath(string.IsNullOrEmpty(targetDirectory) ? "." : targetDirectory);
			string basePrefix=baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
			using(ZipInputStream zis=new ZipInputStream(File.OpenRead(zipFileName)))
			{
				byte[] buffer=new byte[4096];
				ZipEntry entry;
				while((entry=zis.GetNextEntry())!=null)
				{
					string target=Path.GetFullPath(Path.Combine(baseDir,entry.Name));
					if(!target.StartsWith(basePrefix,StringComparison.OrdinalIgnoreCase))
						continue;
					if(entry.IsDirectory)
					{
						Directory.CreateDirectory(target);
						continue;
					}
					if(!entry.IsFile)
						continue;
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					using(FileStream fs=File.Create(target))
					{
						int count;
						while((count=zis.Read(buffer,0,buffer.Length))>0)
						{
							fs.Write(buffer,0,count);
						}
					}
				}
			}
		}

		public bool SaveJeopardy_not_as_XML(string FileName)
		{
			try
			{
				System.IO.StreamWriter sw=new StreamWriter(FileName);
				for(int i=0;i<this.board.Topics.Length;i++)
				{
					JTopic t=this.board.Topics[i];
					sw.WriteLine(t.name);
					// Percent signs are escaped before semicolons. In the other order, each "%3B"
					// just written would become "%253B".
					for(int j=0;j<t.Values.Length;j++)
					{
						JValue v=t.Values[j];
						// A semicolon inside a question or answer is written as "%3B", and a percent sign as
						// "%25", so that the line splits into the same fields when it is read back.
						sw.WriteLine(v.value + ";" + v.question.Replace("%","%25").Replace(";","%3B") + ";" + v.answer.Replace("%","%25").Replace(";","%3B"));
					}
				}
				sw.Close();
			}
			catch(Exception e)
			{
				Console.WriteLine("Error: saving file..." + e.Message);
				MessageBox.Show("Error: saving BYOJeopardy xml file" ,"Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds a UTF-8 declaration and a byojeopardy root with version 1.0. Under it goes one
		/// topic element per topic, holding topic_name and then value elements with amount,
		/// question and answer text nodes. Using text nodes escapes markup characters on save, and
		/// InnerText restores them on load.
		/// </summary>
		public bool SaveJeopardy(string FileName)
		{
			FormProgress frm=new FormProgress();
			frm.Text="Saving File";
			frm.Show();
			try
			{
				XmlDataDocument xmld=new XmlDataDocument();
				
				//Create the XML Declaration
				XmlProcessingInstruction xmldecl=xmld.CreateProcessingInstruction("xml"," version='1.0' encoding='UTF-8'");
				xmld.AppendChild(xmldecl);

				//Create the root element
				XmlNode root;
				root=xmld.CreateNode(XmlNodeType.Element,"byojeopardy","");

				XmlAttribute a = xmld.CreateAttribute("version");
				XmlText val = xmld.CreateTextNode("1.0");
				a.AppendChild(val);
				root.Attributes.Append(a);

				xmld.AppendChild(root);
			
				//Add Topics
			
				for(int i=0;i<this.board.Topics.Length;i++)
				{
					frm.progressBar1.Value=Convert.ToInt32((float)i/this.board.Topics.Length*100);
					JTopic t=this.board.Topics[i];
					XmlNode topic=xmld.CreateNode(XmlNodeType.Element,"topic","");
					XmlNode topicName=xmld.CreateNode(XmlNodeType.Element,"topic_name","");
					XmlText topicText=xmld.CreateTextNode(t.name);
					topicName.AppendChild(topicText);
					topic.AppendChild(topicName);
					for(int j=0;j<t.Values.Length;j++)
					{
						frm.progressBar1.Value=Convert.ToInt32((float)i/this.board.Topics.Length*100+(((float)j+1)/t.Values.Length)*(1/(float)this.board.Topics.Length)*100);
						JValue v=t.Values[j];
						XmlNode value=xmld.CreateNode(XmlNodeType.Element,"value","");
						XmlNode amount=xmld.CreateNode(XmlNodeType.Element,"amount","");
						XmlText amountText=xmld.CreateTextNode(v.value);
						amount.AppendChild(amountText);
						value.AppendChild(amount);
						XmlNode question=xmld.CreateNode(XmlNodeType.Element,"question","");
						XmlText questionText=xmld.CreateTextNode(v.question);
						question.AppendChild(questionText);
						value.AppendChild(question);
						XmlNode answer=xmld.CreateNode(XmlNodeType.Element,"answer","");
						XmlText answerText=xmld.CreateTextNode(v.answer);
						answer.AppendChild(answerText);
						value.AppendChild(answer);
						topic.AppendChild(value);
					}
					root.AppendChild(topic);
				}

				frm.progressBar1.Value=100;
				xmld.Save(FileName);
			}
			catch(Exception e)
			{
				Console.WriteLine("Error: saving file..." + e.Message);
				MessageBox.Show("Error: saving BYOJeopardy xml file" ,"Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				frm.Dispose();
				return false;
			}	
			frm.Dispose();
			return true;
		}

		/// <summary>
		/// content.xml is written into FormMain.tempDir first, and then that whole folder is zipped
		/// recursively, so every other file in it is packed as well.
		/// </summary>
		public bool SaveJeopardyZipped(string FileName)
		{

			string inFile=FormMain.tempDir + "content.xml";
			if (this.SaveJeopardy(inFile) == false)
			{
				return false;
			}

			FormProgress frm=new FormProgress();
			frm.Text="Zipping Files";
			frm.Show();

			try
			{
				FastZip fz = new FastZip();
				fz.CreateZip(FileName,FormMain.tempDir,true,"");
			}
			catch(ZipException e)
			{
				Console.WriteLine("Error: saving zipped files..." + e.Message);
				MessageBox.Show("Error: saving BYOJeopardy zipped file" ,"Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				frm.Dispose();
				return false;
			}
			frm.Dispose();
			return true;
		}

		/// <summary>
		/// Five topics get five values each, where value j is j times the interval chosen by Type,
		/// and one Daily Double topic with a single value is added. Types above 1 add " pt", so
		/// Type 3 gives "8 pt" for j=4. A Type outside 0 to 3 leaves the interval at 0.
		/// </summary>
		public void CreateJeopardy(int Type)
		{
			/*Type:
				0=Jeopardy, 100 points
				1=Jeopardy, 200 points
				2=Double-Jeopardy, 1 points
				3=Double-Jeopardy, 2 points
			*/
			int pt_interval=0;
			switch(Type)
			{
				case 0:
				{
					pt_interval=100;
					break;
				}
				case 1:
				{
					pt_interval=200;
					break;
				}
				case 2:
				{
					pt_interval=1;
					break;
				}
				case 3:
				{
					pt_interval=2;
					break;
				}
			}
			this.board.Clear();
			for(int i=1;i<6;i++)
			{
				JTopic t=new JTopic();
				t.name="Topic" + i.ToString();
				for(int j=1;j<6;j++)
				{
					JValue v=new JValue();
					string a=(j*pt_interval).ToString();
					if(Type>1)a=a+" pt";
					v.value=a;
					v.question="Question " + a;
					v.answer="Answer " + a;
					t.Add(v);
				}
				this.board.Add(t);
			}
			JTopic t1=new JTopic();
			t1.name="Daily Double";
			JValue v1=new JValue();
			v1.value="Daily Topic";
			v1.question="Daily Question";
			v1.answer="Daily Answer";
			t1.Add(v1);
			this.board.Add(t1);
		}
	}
#pragma warning restore RECS0091 // Call 'GetEnumerator()' on collection before foreach statement
}
