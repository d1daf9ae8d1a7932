/*
 * Keeps a per-server XML list of web projects next to the executable (apachepro.xml, nginxpro.xml,
 * tomcatpro.xml) in step with each server's own configuration and site folders, changes server
 * ports, and reads MySQL database lists and IIS per-site counters. Folder listings and parsed
 * config entries feed the sync methods. These push changes through appendapachexml and
 * DelapacheXml, and readapachexml turns any of the list files back into numbered ProjectList rows.
 * The Apache side parses httpd.conf and vhosts.conf line by line: it finds each virtual host by
 * its ServerAdmin line and reaches the host's other lines at fixed offsets set by crtconf's block
 * layout. A list file must exist before it is appended to or edited, and most methods swallow
 * exceptions, returning an empty value, false or an error message instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using SelviTia.ListClass;
using System.Runtime.InteropServices;
using System.Text;
using System.DirectoryServices;
using Microsoft.Web.Administration;
using System.Windows.Forms;
using System.Xml;

namespace SelviTia.Helper
{
	/// <summary>
	/// 功能性帮助类
	/// </summary>
	[ComVisible(true)]
	public partial class HelperClass
	{
		private HtmlDocument html;

		#region apache服务的相关作用
		/// <summary>
		/// 返回系统的网站取列表
		/// </summary>
		/// <param name="serpath">服务目录</param>
		/// <returns>网站的名字</returns>
		public List<ProjectList> GetApachesiteList(string serpath)
		{

			List<ProjectList> list = new List<ProjectList>();
			try
			{

				//如果不存在则创建apache项目xml
				bool isTrue = System.IO.File.Exists(Application.StartupPath + "\\apachepro.xml");

				// The list file is built from the folder listing only when it is absent. Later
				// calls return it as stored, so folders added afterwards reach it only through
				// syncapachexml or appendapachexml.
				if (!isTrue)
				{
					//创建xml
					setapachexml(serpath);
				}
				list = readapachexml();
			}
			catch
			{ }
			return list;
		}

		/// <summary>
		/// 读取apache项目xml
		/// </summary>
		/// <returns>项目list</returns>
		public List<ProjectList> readapachexml(string xml = "apachepro.xml")
		{
			List<ProjectList> list = new List<ProjectList>();
			// proNum is the node's 1-based position in file order, not a stored attribute. The
			// third WebProNode becomes "3", and a node that appendapachexml rewrites moves to the
			// end and takes the last number.
			int i = 1;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(Application.StartupPath + "\\" + xml);
				// A missing WebProList root leaves root null, and the NullReferenceException that
				// follows is caught below, giving an empty list.
				XmlNode root = doc.SelectSingleNode("//WebProList");
				XmlElement xe = (XmlElement)root;

				XmlNodeList nodeList = root.ChildNodes;
				foreach (XmlNode node in nodeList)
				{
					// Every child is cast to an element, so a non-element child such as an XML
					// comment throws here; the catch then returns the rows read up to that point.
					XmlElement xe1 = (XmlElement)node;
					ProjectList pl = new ProjectList();
					pl.proNum = i.ToString();
					pl.proName = xe1.GetAttribute("proname");
					string dns = xe1.GetAttribute("prodns");
					pl.proDns = dns;
					pl.proPort = xe1.GetAttribute("proport");
					pl.proPath = xe1.GetAttribute("propath");
					pl.ftpType = xe1.GetAttribute("ftptype");
					pl.ftpPwd = xe1.GetAttribute("ftppwd");
					i++;
					list.Add(pl);
				}
			}
			catch { }
			return list;
		}

		/// <summary>
		/// 创建apache项目xml
		/// </summary>
		public void setapachexml(string serpath, string xml = "apachepro.xml", string port = null, string sitePath = null)
		{

			List<string> serlist = new List<string>();

			try
			{
				//获取配置的服务端口
				if (port == null)
				{
					// Apache callers pass only serpath, so the port and site root come from
					// httpd.conf's first Listen and DocumentRoot lines. The nginx and Tomcat
					// callers pass both values from their own configs.
					port = selectconfport(serpath);
				}
				//读取config的网站默认根目录
				if (sitePath == null)
				{
					sitePath = selecthttpdconf(serpath);
				}

				//创建网站目录信息
				DirectoryInfo siteInfo = new DirectoryInfo(sitePath + "\\");
				//获取根目录下的文件夹
				DirectoryInfo[] DirFile = siteInfo.GetDirectories("*.*", SearchOption.TopDirectoryOnly);

				//创建xml
				XmlDocument xmlDoc = new XmlDocument();

				XmlNode xmlNode = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
				xmlDoc.AppendChild(xmlNode);

				XmlElement xe = xmlDoc.CreateElement("WebProList");
				// The server's default port is kept on the root as serport; ModapachePortXml
				// rewrites only this attribute.
				xe.SetAttribute("serport", port);
				xmlDoc.AppendChild(xe);

				//添加文件夹名
				foreach (DirectoryInfo dir in DirFile)
				{
					string dirName = dir.Name;//文件夹的名字
					//启用创建
					XmlElement xe1 = xmlDoc.CreateElement("WebProNode");

					//节点属性
					xe1.SetAttribute("proname", dirName);
					// Each top-level folder becomes a project on the server port. With sitePath
					// D:\www and port 8080, folder blog gets prodns localhost:8080 and propath
					// D:\www\blog, and its FTP fields start empty.
					xe1.SetAttribute("prodns", "localhost:" + port);
					xe1.SetAttribute("proport", port);
					xe1.SetAttribute("propath", sitePath + "\\" + dirName);
					xe1.SetAttribute("ftptype", "");
					xe1.SetAttribute("ftppwd", "");
					xe1.SetAttribute("phpver", "php5.4");

					xe.AppendChild(xe1);

				}
				// Save replaces any existing list file entirely, so stored FTP values are lost
				// when this runs again. A failure before this point leaves the old file as it was.
				xmlDoc.Save(Application.StartupPath + "\\" + xml);
			}
			catch { }

		}

		/// <summary>
		/// 同步apache文件夹与XML文件
		/// </summary>
		public string syncapachexml(string sitepath, string serpath)
		{

			// Order matters here. The XML snapshot is taken before any change, and vhost blocks
			// whose folder is gone are dropped before the ServerAdmin names are listed. Missing
			// blocks are created next, and only then is the list file reconciled against the
			// configuration.
			try
			{
				//获取xml文件的整体信息
				List<ProjectList> xmllist = readapachexml();
				//获取当前文件补充到xml中
				List<String> filelist = getApacheList(sitepath);


				//清空多余节点
				removesitenode(serpath);
				//获取配置的虚拟目录pro列表
				List<string> conlist = getApacheconfList(serpath);

				//循环conlist中的每一个元素，然后检测元素是否存在于filelist中,不存在，则创建，创建完成后重新循环
				bool isTrue = false;

				// Each site folder without a ServerAdmin entry in vhosts.conf gets a block through
				// crtconf with empty path, port and domains. crtconf turns these into
				// siteroot\folder on the main httpd.conf port.
				for (int i = 0; i < filelist.Count; i++)
				{
					bool isselect = false;
					for (int j = 0; j < conlist.Count; j++)
					{
						if (filelist[i] == conlist[j])
						{
							isselect = true;
							break;
						}
					}
					if (!isselect)
					{
						//创建到conf
						crtconf(serpath, filelist[i], "", "", "");
						isTrue = true;
					}
				}

				//如果进行过创建
				if (isTrue)
				{
					// conlist is read again only when crtconf ran, so the reconciliation below
					// sees the new blocks.
					conlist = getApacheconfList(serpath);
				}


				//循环conlist中的每一个元素，然后检测元素是否存在于xmllist中,不存在，则创建
				for (int i = 0; i < conlist.Count; i++)
				{
					bool isCreated = false;
					for (int j = 0; j < xmllist.Count; j++)
					{
						if (conlist[i] == xmllist[j].proName)
						{
							isCreated = true;

							//找到路径和端口
							string node = getnode(serpath, conlist[i]);
							//如果获取存在
							if (!string.IsNullOrEmpty(node))
							{
								// getnode returns name,path,port, so strs[1] is the path and
								// strs[2] the port. A mismatch with the stored values rewrites the
								// node, with empty FTP fields.
								string[] strs = node.Split(',');
								//如果有一个信息不相同则重新创建
								if (xmllist[j].proPort != strs[2] || xmllist[j].proPath != strs[1])
								{
									//重新创建节点
									appendapachexml(conlist[i], "localhost:" + strs[2], strs[2], strs[1], "", "", null);
								}
							}

							break;
						}
					}
					if (!isCreated)
					{
						//获取路径和端口
						string node = getnode(serpath, conlist[i]);

						//如果获取存在
						if (!string.IsNullOrEmpty(node))
						{
							string[] strs = node.Split(',');
							appendapachexml(conlist[i], "localhost:" + strs[2], strs[2], strs[1], "", "", null);
						}
						else
						{
							// A name found by getApacheconfList whose block getnode cannot return
							// still gets a node, carrying only its name.
							appendapachexml(conlist[i], "", "", "", "", "", null);
						}
					}
				}
				//如果存在多余的网站，则从xml中清除
				//循环xmllist,如果 conlist中没有xmllist中的元素则删除
				foreach (var xmlstr in xmllist)
				{
					// xmllist is the snapshot from before this sync, so names appended during it
					// are never deleted here. Every snapshot name absent from conlist is deleted.
					if (!conlist.Contains(xmlstr.proName))
					{
						DelapacheXml(xmlstr.proName);
					}
				}
				return "同步成功";
			}
			catch (Exception ex)
			{
				// Any exception returns its message instead of the success text, including ones
				// thrown out of removesitenode, getnode or crtconf. Steps already applied to the
				// files stay.
				return ex.Message;
			}


		}

		/// <summary>
		/// 向apache项目xml中添加一个节点
		/// </summary>
		public void appendapachexml(string dirName, string dnsname, string dirport, string dirpath, string ftptype, string ftppwd, string phpver, string xml = "apachepro.xml")
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// The list file must already exist; a failed Load is swallowed and nothing is
				// added.
				doc.Load(Application.StartupPath + "\\" + xml);
				XmlNode root = doc.SelectSingleNode("//WebProList");
				XmlNodeList nodeList = root.ChildNodes;

				//确保这个节点唯一性，所以在添加前判断是否存在节点名字相同的节点，如果存在则进行删除
				foreach (XmlNode xm in nodeList)
				{
					XmlElement xe = (XmlElement)xm;
					// Removing every node with the same name first keeps names unique, so calling
					// this with an existing name updates that project instead of adding a copy.
					if (xe.GetAttribute("proname") == dirName)
					{
						xm.ParentNode.RemoveChild(xm);
					}
				}

				XmlElement xe1 = doc.CreateElement("WebProNode");
				//节点属性
				xe1.SetAttribute("proname", dirName);
				xe1.SetAttribute("prodns", dnsname);
				xe1.SetAttribute("proport", dirport);
				xe1.SetAttribute("propath", dirpath);
				xe1.SetAttribute("ftptype", ftptype);
				xe1.SetAttribute("ftppwd", ftppwd);
				xe1.SetAttribute("phpver", "php5.4");


				// The new node is appended last, so an updated project moves to the end of the
				// list and its proNum changes.
				root.AppendChild(xe1);
				doc.Save(Application.StartupPath + "\\" + xml);
			}
			catch { }
		}

		/// <summary>
		/// 查找节点是否存在
		/// </summary>
		/// <returns>存在返回ture，不存在返回false</returns>
		public bool selectproxml(string dirName)
		{
			try
			{
				//查看节点是否存在
				XmlDocument doc = new XmlDocument();
				// Only apachepro.xml is searched. A missing file or root reports false, the same
				// as a missing name.
				doc.Load(Application.StartupPath + "\\apachepro.xml");
				XmlNode root = doc.SelectSingleNode("//WebProList");
				XmlNodeList nodeList = root.ChildNodes;
				foreach (XmlNode xm in nodeList)
				{
					XmlElement xe = (XmlElement)xm;
					if (xe.GetAttribute("proname") == dirName)
					{
						return true;

					}
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// 删除apache项目XML节点
		/// </summary>
		public void DelapacheXml(string dirName, string xml = "apachepro.xml")
		{

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(Application.StartupPath + "\\" + xml);

				// The root is selected by name relative to the document, which matches because
				// WebProList is the document element. Every node with the given name is removed.
				XmlNodeList nodeList = doc.SelectSingleNode("WebProList").ChildNodes;

				//循环节点,删除 xml元素
				foreach (XmlNode node in nodeList)
				{
					XmlElement xe = (XmlElement)node;
					if (xe.GetAttribute("proname") == dirName)
					{
						node.ParentNode.RemoveChild(node);
					}
				}
				// The file is saved even when no node matched, which rewrites it unchanged.
				doc.Save(Application.StartupPath + "\\" + xml);
			}
			catch { }

		}

		/// <summary>
		/// 修改apache项目XML中的服务器默认端口
		/// </summary>
		public bool ModapachePortXml(string newport, string xml = "apachepro.xml")
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(Application.StartupPath + "\\" + xml);
				XmlNode root = doc.SelectSingleNode("WebProList");
				XmlElement xe = (XmlElement)root;
				// Only the root's serport changes; each project's proport and prodns keep the old
				// port.
				xe.SetAttribute("serport", newport);
				doc.Save(Application.StartupPath + "\\" + xml);
				return true;
			}
			catch
			{
				// false covers a missing file, a missing root and a failed save alike.
				return false;
			}
		}
		/// <summary>
		/// 把目录文件复制到新建的目录文件中去
		/// </summary>
		/// <param name="srcPath">要复制文件夹的路径</param>
		/// <param name="srctoPath">复制到的路径</param>
		/// <returns></returns>
		public string CopyDir(string srcPath, string srctoPath)
		{
			// A separator is appended so file names can be joined directly. Subfolders are copied
			// by recursion and existing files are overwritten. An empty srctoPath fails the index
			// check and returns the exception message, and entries copied before any failure stay
			// in place.
			try
			{
				//末尾没加'/',自动加入
				if (srctoPath[srctoPath.Length - 1] != Path.DirectorySeparatorChar)
					srctoPath += System.IO.Path.DirectorySeparatorChar;
				//不存在此目录则创建
				if (!Directory.Exists(srctoPath))
					Directory.CreateDirectory(srctoPath);
				//获取所有文件列表
				string[] fileList = System.IO.Directory.GetFileSystemEntries(srcPath);
				//遍历所有文件和目录
				foreach (string file in fileList)
				{
					//判断是不是目录
					if (Directory.Exists(file))

						CopyDir(file, srctoPath + Path.GetFileName(file));
					else
						File.Copy(file, srctoPath + Path.GetFileName(file), true);
				}
				return "添加成功";
			}
			catch (Exception ex)
			{
				return ex.Message;
			}

		}

		/// <summary>
		/// 获取当前文件夹下的所有文件夹目录
		/// </summary>
		/// <param name="sitepath">当前文件夹</param>
		/// <returns>获取当前文件夹下的所有文件夹目录</returns>
		public List<String> getApacheList(string sitepath)
		{
			List<string> list = new List<string>();
			try
			{
				// Only the names of immediate subfolders are returned, not paths or files. A
				// missing or unreadable folder yields an empty list.
				DirectoryInfo siteInfo = new DirectoryInfo(sitepath + "\\"); //创建目录信息
				DirectoryInfo[] DirFile = siteInfo.GetDirectories("*.*", SearchOption.TopDirectoryOnly);
				foreach (DirectoryInfo dir in DirFile)
				{
					string dirName = dir.Name;//文件夹的名字
					list.Add(dirName);
				}
			}
			catch { }
			return list;
		}

		/// <summary>
		/// 获取配置文件中的所有文件夹
		/// </summary>
		/// <returns>列表集合</returns>
		public List<string> getApacheconfList(string serpath)
		{
			List<string> list = new List<string>();
			// serpath is joined without a separator, so it must end with a backslash: D:\Apache\
			// gives D:\Apache\conf\vhosts.conf.
			try
			{
				//读取config文件
				StreamReader sr = new StreamReader(serpath + "conf\\vhosts.conf"); //打开文件流
				string allwords = sr.ReadToEnd();//读取所有文本
				sr.Close();
				//以回车分割

				string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
				// Splitting on \n leaves the \r of each CRLF line in place, and the extractions
				// below use that \r to mark the end of the value.
				for (int i = 0; i < strline.Length; i++)
				{
					if (!string.IsNullOrEmpty(strline[i]))
					{
						string str = strline[i].Substring(0, 1);
						// Any line holding a # anywhere is skipped, not only lines starting with
						// one. This also hides the #Require line in each block crtconf writes.
						if (str != "#" && !strline[i].Contains("#"))
						{
							if (strline[i].Contains("ServerAdmin"))
							{
								// 12 is the length of "ServerAdmin ", and the value runs up to the
								// \r. For "  ServerAdmin blog \r" the start is 2+12=14 and the
								// length 19-2-12=5, giving "blog " and, after Trim, "blog". A line
								// without \r gives a negative length, and the catch returns the
								// names read so far.
								string sn = strline[i].Substring(strline[i].IndexOf("ServerAdmin") + 12, strline[i].IndexOf("\r") - strline[i].IndexOf("ServerAdmin") - 12).Trim();
								list.Add(sn);
							}

						}
					}
				}
			}
			catch { }
			return list;
		}

		/// <summary>
		/// 获取配置文件的网站默认根目录
		/// </summary>
		/// <returns></returns>
		public string selecthttpdconf(string serpath)
		{
			try
			{
				// Returns the first uncommented DocumentRoot in httpd.conf. An empty string means
				// none was found or the file could not be read.
				serpath = serpath + "conf\\httpd.conf";
				//读取config文件
				StreamReader sr = new StreamReader(serpath); //打开文件流
				string allwords = sr.ReadToEnd();//读取所有文本
				sr.Close();
				//以回车分割

				string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
				for (int i = 0; i < strline.Length; i++)
				{
					if (!string.IsNullOrEmpty(strline[i]))
					{
						string str = strline[i].Substring(0, 1);
						if (str != "#" && !strline[i].Contains("#"))
						{
							if (strline[i].Contains("DocumentRoot"))
							{
								string s = strline[i];
								string sitePath = strline[i].Substring(strline[i].IndexOf("\"") + 1, strline[i].IndexOf("\"\r") - strline[i].IndexOf("\"") - 1).Replace("/", "\\");
								return sitePath;
							}

						}
					}
				}
			}
			catch { }
			return "";
		}

		/// <summary>
		/// 获取配置文件的端口
		/// </summary>
		/// <returns></returns>
		public string selectconfport(string serpath)
		{
			try
			{
				// Only the first uncommented line containing Listen counts. An empty string means
				// none was found or the file could not be read.
				serpath = serpath + "conf\\httpd.conf";
				//读取config文件
				StreamReader sr = new StreamReader(serpath); //打开文件流
				string allwords = sr.ReadToEnd();//读取所有文本
				sr.Close();
				//以回车分割

				string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
				for (int i = 0; i < strline.Length; i++)
				{
					if (!string.IsNullOrEmpty(strline[i]))
					{
						string str = strline[i].Substring(0, 1);
						if (str != "#" && !strline[i].Contains("#"))
						{
							if (strline[i].Contains("Listen"))
							{
								// 7 is the length of "Listen ", so "Listen 8080\r" gives 8080.
								// Whatever follows Listen is returned as is, so an address:port
								// form keeps its address.
								string port = strline[i].Substring(strline[i].IndexOf("Listen") + 7, strline[i].IndexOf("\r") - strline[i].IndexOf("Listen") - 7).Trim();
								return port;
							}

						}
					}
				}
			}
			catch { }
			return "";
		}

		/// <summary>
		/// 修改Apache的端口
		/// </summary>
		/// <param name="serpath">服务目录</param>
		/// <param name="newport">新端口</param>
		public bool modconfport(string serpath, string newport)
		{
			try
			{
				serpath = serpath + "conf\\httpd.conf";
				//读取config文件
				StreamReader sr = new StreamReader(serpath); //打开文件流
				string allwords = sr.ReadToEnd();//读取所有文本
				sr.Close();
				//以回车分割

				string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
				for (int i = 0; i < strline.Length; i++)
				{
					if (!string.IsNullOrEmpty(strline[i]))
					{
						string str = strline[i].Substring(0, 1);
						if (str != "#" && !strline[i].Contains("#"))
						{
							if (strline[i].Contains("Listen"))
							{
								// The \r is kept so the line still ends the way selectconfport's
								// extraction expects when the file is read back.
								strline[i] = "Listen " + newport + "\r";
								break;
							}

						}
					}
				}
				//重新输出文件
				StreamWriter sw = new StreamWriter(serpath, false);
				foreach (string s in strline)
					sw.WriteLine(s);

				sw.Close();
				// true is returned whenever the file could be read and rewritten, even if no
				// Listen line was found and nothing changed.
				return true;
			}
			catch (Exception)
			{
				return false;
			}

		}

		/// <summary>
		/// 检测当前的服务是否配置子文件
		/// </summary>
		/// <param name="serpath"></param>
		public void IsInclude(string serpath)
		{
			try
			{
				bool isTrue = false;
				// str keeps the service folder, because serpath is overwritten with the httpd.conf
				// path and vhosts.conf is created from str below.
				string str = serpath;
				serpath = serpath + "conf\\httpd.conf";
				StreamReader sr = new StreamReader(serpath); //打开文件流
				string allwords = sr.ReadToEnd();//读取所有文本
				sr.Close();
				//以回车分割

				string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
				for (int i = 0; i < strline.Length; i++)
				{
					if (!string.IsNullOrEmpty(strline[i]))
					{
						string str1 = strline[i].Substring(0, 1);
						if (str1 != "#" && !strline[i].Contains("#"))
						{
							// Only the exact text Include conf/vhosts.conf on a line without #
							// counts. Any other spelling or path is treated as absent, and the
							// line is appended.
							if (strline[i].Contains("Include conf/vhosts.conf"))
							{
								isTrue = true;
								break;
							}

						}
					}
				}
				if (!isTrue)
				{
					FileStream fsw = new FileStream(serpath, FileMode.Append);
					try
					{
						// Adds the Include line once and creates vhosts.conf when missing;
						// FileMode.Create would empty an existing one.
						string text = "Include conf/vhosts.conf \r\n";
						// Encoded the same way as the blocks crtconf appends.
						byte[] data = System.Text.Encoding.Default.GetBytes(text);
						fsw.Write(data, 0, data.Length);
						fsw.Flush();
						fsw.Close();
					}
					finally { if (fsw != null) ((IDisposable)fsw).Dispose(); }
					fsw = new FileStream(str + "conf\\vhosts.conf", FileMode.OpenOrCreate);
					try
					{
						fsw.Flush();
						fsw.Close();
					}
					finally { if (fsw != null) ((IDisposable)fsw).Dispose(); }
				}
			}
			catch { }
		}

		/// <summary>
		/// 创建conf配置文件
		/// </summary>
		/// <param name="confpath">配置文件位置</param>
		/// <param name="sitename">配置的网站名称</param>
		/// <param name="sitepath">配置的网站路径</param>
		/// <param name="siteport">配置的端口</param>
		public void crtconf(string confpath, string sitename, string sitepath, string siteport, string dns)
		{
			try
			{
				// Domains typed one per line arrive CRLF-separated and become comma-separated, so
				// "a.com\r\nb.com" becomes "a.com,b.com". A null dns throws, and the catch below
				// rethrows it.
				dns = dns.Replace("\r\n", ",");
				//获取配置端口
				string configport = selectconfport(confpath);

				//获取apache根目录
				string sitepath1 = selecthttpdconf(confpath);


				#region 更改信息
				//sitepath如果传入为空，则采用默认的目录
				if (string.IsNullOrEmpty(sitepath))
				{
					//计算出当前网站的根目录
					sitepath = sitepath1 + "\\" + sitename;
				}
				//端口如果为空则，则采用默认端口
				if (string.IsNullOrEmpty(siteport))
				{
					// An empty sitepath falls back to siteroot\sitename and an empty siteport to
					// the httpd.conf Listen port. This is how syncapachexml's calls with empty
					// arguments still get complete blocks.
					siteport = configport;
				}

				//检测是否有相同的网站名
				bool isdomain = SiteExists(confpath, sitename);
				//检测是否有相同的端口
				bool isport = PortExists(confpath, siteport);
				//如果存在相同名称的则移除
				if (isdomain)
				{
					// An existing block with the same ServerAdmin name is removed first, so the
					// append below replaces it instead of duplicating it.
					removenode(confpath, sitename);
				}
				#endregion


				// FileMode.Append would create a missing vhosts.conf, but SiteExists has already
				// opened that file, so a missing file throws before this point.
				using (System.IO.FileStream fs = new FileStream(confpath + "conf\\vhosts.conf", FileMode.Append))
				{
					string text = "";
					//如果传入的端口和配置端口相同或者传入端口为空，则进行域名设置
					if (siteport == configport || string.IsNullOrEmpty(siteport))
					{
						// Block layout, counted from the ServerAdmin line at index i: VirtualHost
						// opener at i-2, DocumentRoot at i-1, ServerName i+1, ServerAlias i+2,
						// Directory opener i+3 and closing VirtualHost i+10. getnode, removenode,
						// removesitenode and modhttpdsitepath reach lines by these offsets, so
						// adding, removing or splitting a line here breaks them.
						text = text + string.Format("<VirtualHost *:{0}>", configport) + "\r\n";
					}
					else
					{
						// A port other than the main one needs its own Listen and NameVirtualHost
						// lines only once. The first site on 8081 writes Listen 8081,
						// NameVirtualHost *:8081 and the opener; a second site on 8081 finds
						// Listen 8081 through PortExists and writes only the opener.
						if (isport)
						{
							text = text + string.Format("<VirtualHost *:{0}>", siteport) + "\r\n";

						}
						else
						{
							//先配置端口
							text = text + string.Format("Listen {0} ", siteport) + "\r\n";
							// Like the Listen line above it, this keeps a trailing space after the
							// port, matching the pattern PortExists searches for, so Listen 80 is
							// never taken for Listen 8081.
							text = text + string.Format("NameVirtualHost *:{0} ", siteport) + "\r\n";
							text = text + string.Format("<VirtualHost *:{0}>", siteport) + "\r\n";

						}
					}
					//文件路径
					text = text + string.Format("  DocumentRoot \"{0}\"", sitepath) + "\r\n";
					//管理者地址
					text = text + string.Format("  ServerAdmin {0} ", sitename) + "\r\n";
					// The ServerAdmin line just written carries the site name, not a mail address.
					// Its trailing space lets SiteExists, removenode and getnode search for
					// "ServerAdmin blog " without matching blog2.
					string name;
					//如果存在多个域名则指定第一个为域名
					if (!string.IsNullOrEmpty(dns))
					{
						// Only the first domain becomes ServerName; with no domains the block
						// answers as localhost.
						name = dns.Split(',')[0];
						text = text + string.Format("  ServerName {0} ", name) + "\r\n";

					}
					else
					{
						text = text + "  ServerName localhost \r\n";
					}
					//如果存在多个域名，则将剩余的域名设置成自动跳转
					text = text + string.Format("  ServerAlias {0}", dns.Replace(",", " ")) + " \r\n";
					//设置权限等
					text = text + string.Format("   <Directory \"{0}\">", sitepath) + "\r\n";
					// The ServerAlias line above lists every domain space-separated, the first
					// included, e.g. a.com b.com. With no domains it is written empty.
					text = text + string.Format("      Options FollowSymLinks ExecCGI ") + "\r\n";
					text = text + string.Format("      AllowOverride All ") + "\r\n";
					text = text + string.Format("      Order allow,deny ") + "\r\n";
					text = text + string.Format("      Allow from all ") + "\r\n";
					// This line contains #, so every parser here skips it, yet it still counts in
					// the fixed offsets.
					text = text + string.Format("      #Require all granted ") + "\r\n";
					text = text + string.Format("   </Directory> ") + "\r\n";
					text = text + string.Format("</VirtualHost>") + "\r\n";

					// The whole block is encoded once and appended in a single write.
					byte[] data = System.Text.Encoding.Default.GetBytes(text);
					fs.Write(data, 0, data.Length);
					fs.Flush();
					fs.Close();
				}

			}
			catch
			{
				// The caller learns that no entry was written.
				throw;
			}
		}

		/// <summary>
		/// 检测vhosts中是否存在这个虚拟目录名字（域名）
		/// </summary>
		/// <param name="confpath">配置文件</param>
		/// <param name="sitename">域名名字</param>
		/// <returns>真或假</returns>
		public bool SiteExists(string confpath, string sitename)
		{
			//读取config文件
			StreamReader sr = new StreamReader(confpath + "conf\\vhosts.conf"); //打开文件流
			// No exception is caught here, so a missing vhosts.conf throws to the caller.
			string allwords = sr.ReadToEnd();//读取所有文本
			sr.Close();
			//以回车分割

			string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
			for (int i = 0; i < strline.Length; i++)
			{
				if (!string.IsNullOrEmpty(strline[i]))
				{
					string str = strline[i].Substring(0, 1);
					if (str != "#" && !strline[i].Contains("#"))
					{
						string serverAdmin = string.Format("ServerAdmin {0} ", sitename);
						if (strline[i].Contains(serverAdmin))
						{
							return true;

						}

					}
				}
			}
			return false;
		}

		/// <summary>
		/// 检测vhosts中是否存在这个端口port
		/// </summary>
		/// <param name="confpath">配置文件</param>
		/// <param name="siteport">端口port</param>
		/// <returns>真或假</returns>
		public bool PortExists(string confpath, string siteport)
		{
			//读取config文件
			StreamReader sr = new StreamReader(confpath + "conf\\vhosts.conf"); //打开文件流
			string allwords = sr.ReadToEnd();//读取所有文本
			sr.Close();
			//以回车分割

			string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
			for (int i = 0; i < strline.Length; i++)
			{
				if (!string.IsNullOrEmpty(strline[i]))
				{
					string str = strline[i].Substring(0, 1);
					if (str != "#" && !strline[i].Contains("#"))
					{
						string listen = string.Format("Listen {0} ", siteport);
						// Only Listen lines inside vhosts.conf count, so the main httpd.conf port
						// is never found here. crtconf handles that port in its own branch.
						if (strline[i].Contains(listen))
						{
							return true;

						}

					}
				}
			}
			return false;
		}

		/// <summary>
		/// 移除vhosts中匹配的虚拟域名（域名）
		/// </summary>
		/// <param name="confpath">配置文件</param>
		/// <param name="sitename">域名名字</param>
		public void removenode(string confpath, string sitename)
		{
			//读取config文件
			StreamReader sr = new StreamReader(confpath + "conf\\vhosts.conf"); //打开文件流
			string allwords = sr.ReadToEnd();//读取所有文本
			sr.Close();
			//以回车分割

			string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
			for (int i = 0; i < strline.Length; i++)
			{
				if (!string.IsNullOrEmpty(strline[i]))
				{
					string str = strline[i].Substring(0, 1);
					if (str != "#" && !strline[i].Contains("#"))
					{
						string serverAdmin = string.Format("ServerAdmin {0} ", sitename);
						if (strline[i].Contains(serverAdmin))
						{
							// A block written by crtconf puts VirtualHost two lines above
							// ServerAdmin and ends ten lines below it, at the closing VirtualHost
							// tag; a block on a port of its own starts with the port's Listen and
							// NameVirtualHost lines, which go with it when no other block is on
							// that port.
							int firstpos = i - 2;
							int lastpos = i + 10;
							string opener = strline[firstpos].Trim();
							// Trim drops the trailing \r so the opener text, e.g. <VirtualHost
							// *:8081>, can be searched in the raw file. If that text occurs only
							// once, the start moves from i-2 to i-4.
							if (firstpos >= 2 && strline[firstpos - 2].StartsWith("Listen ") && allwords.IndexOf(opener) == allwords.LastIndexOf(opener))
							{
								firstpos = firstpos - 2;
							}

							// Lines are blanked rather than removed, so indexes stay valid while
							// the loop goes on to any further block with the same name.
							for (int j = firstpos; j <= lastpos; j++)
							{
								strline[j] = "";
							}
						}

					}
				}
			}
			//重新输出文件
			StreamWriter sw = new StreamWriter(confpath + "conf\\vhosts.conf", false);
			// Blanked lines are skipped when writing; every other line is written back in order.
			foreach (string s in strline)
				if (!string.IsNullOrEmpty(s))//如果为空则不填写
				{
					sw.WriteLine(s);
				}

			sw.Close();


		}

		/// <summary>
		/// 根据网站根目录是否存在清理配置文件，目录不存在则删除对应节点
		/// </summary>
		/// <param name="confpath"></param>
		public void removesitenode(string confpath)
		{
			//读取config文件
			StreamReader sr = new StreamReader(confpath + "conf\\vhosts.conf"); //打开文件流
			// Exceptions are not caught here, so a missing vhosts.conf fails syncapachexml before
			// any site is created.
			string allwords = sr.ReadToEnd();//读取所有文本
			sr.Close();
			//以回车分割

			string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
			for (int i = 0; i < strline.Length; i++)
			{
				if (!string.IsNullOrEmpty(strline[i]))
				{
					string str = strline[i].Substring(0, 1);
					if (str != "#" && !strline[i].Contains("#"))
					{
						//找到srcroot
						if (strline[i].Contains("DocumentRoot"))
						{
							string s = strline[i];
							// Same extraction as selecthttpdconf. A block whose root folder is
							// missing is blanked from its VirtualHost opener at i-1 to its closing
							// tag at i+11, which is ServerAdmin's i+10. Its Listen and
							// NameVirtualHost lines stay.
							string sitePath = strline[i].Substring(strline[i].IndexOf("\"") + 1, strline[i].IndexOf("\"\r") - strline[i].IndexOf("\"") - 1).Replace("/", "\\");

							//判断当前目录是否存在
							//如果不存在则删除节点
							if (!Directory.Exists(sitePath))
							{

								//清空
								int firstpos = i - 1;
								int lastpos = i + 11;

								for (int j = firstpos; j <= lastpos; j++)
								{
									strline[j] = "";
								}
							}
						}



					}
				}
			}
			//重新输出文件
			StreamWriter sw = new StreamWriter(confpath + "conf\\vhosts.conf", false);
			foreach (string s in strline)
				if (!string.IsNullOrEmpty(s))//如果为空则不填写
				{
					sw.WriteLine(s);
				}

			sw.Close();


		}

		/// <summary>
		/// 根据网站名字获取它的节点存在的  目录和端口
		/// </summary>
		/// <param name="confpath"></param>
		/// <param name="sitename"></param>
		/// <returns></returns>
		public string getnode(string confpath, string sitename)
		{
			//读取config文件
			StreamReader sr = new StreamReader(confpath + "conf\\vhosts.conf"); //打开文件流
			string allwords = sr.ReadToEnd();//读取所有文本
			sr.Close();
			//以回车分割

			string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
			for (int i = 0; i < strline.Length; i++)
			{
				if (!string.IsNullOrEmpty(strline[i]))
				{
					string str = strline[i].Substring(0, 1);
					if (str != "#" && !strline[i].Contains("#"))
					{
						string serverAdmin = string.Format("ServerAdmin {0} ", sitename);
						if (strline[i].Contains(serverAdmin))
						{
							// The result is name,path,port. A block with <VirtualHost *:8081>,
							// DocumentRoot "D:/www/blog" and ServerAdmin blog returns
							// blog,D:\www\blog,8081.
							string sn = strline[i].Substring(strline[i].IndexOf("ServerAdmin") + 12, strline[i].IndexOf("\r") - strline[i].IndexOf("ServerAdmin") - 12).Trim();

							string path = strline[i - 1];
							//提前出path
							path = path.Substring(path.IndexOf("\"") + 1, path.IndexOf("\"\r") - path.IndexOf("\"") - 1).Replace("/", "\\");

							string port = strline[i - 2];
							// The port starts two past "*:" and its length is counted from * to >.
							// In <VirtualHost *:8081>, * is at 13 and > at 19, so 19-13-2 gives
							// the four characters of 8081.
							port = port.Substring(port.IndexOf("*:") + 2, port.IndexOf(">") - port.IndexOf("*") - 2).Trim();

							return sn + "," + path + "," + port;

						}

					}
				}
			}
			// null means no block with that name; callers test the result with IsNullOrEmpty.
			return null;
		}

		/// <summary>
		/// 修改apache的虚拟目录的根路径
		/// </summary>
		/// <param name="serpath"></param>
		/// <param name="sitename"></param>
		/// <param name="newpath"></param>
		public void modhttpdsitepath(string serpath, string sitename, string newpath)
		{
			// Every failure, including a missing file, is ignored, so callers cannot tell whether
			// anything changed.
			try
			{
				serpath = serpath + "conf\\vhosts.conf";
				//读取config文件
				StreamReader sr = new StreamReader(serpath); //打开文件流
				string allwords = sr.ReadToEnd();//读取所有文本
				sr.Close();
				//以回车分割

				string[] strline = allwords.Split("\n".ToCharArray());   //以\n分割，\r为回车            
				for (int i = 0; i < strline.Length; i++)
				{
					if (!string.IsNullOrEmpty(strline[i]))
					{
						string str = strline[i].Substring(0, 1);
						if (str != "#" && !strline[i].Contains("#"))
						{
							string serverAdmin = string.Format("ServerAdmin {0} ", sitename);
							// DocumentRoot at i-1 and the Directory opener at i+3 are replaced by
							// offset, without their indentation. newpath goes in as given, and
							// since readers turn / into \, either form reads back the same.
							if (strline[i].Contains(serverAdmin))
							{
								//根路径
								strline[i - 1] = "DocumentRoot \"" + newpath + "\"";
								//目录
								strline[i + 3] = "<Directory \"" + newpath + "\">";
							}



						}
					}
				}
				//重新输出文件
				StreamWriter sw = new StreamWriter(serpath, false);
				foreach (string s in strline)
					sw.WriteLine(s);

				sw.Close();

			}
			catch (Exception)
			{
			}

		}


		#endregion

		#region nginx服务的相关作用
		/// <summary>
		/// 返回nginx的网站列表（nginxpro.xml，格式同apachepro.xml）
		/// </summary>
		/// <param name="ngDir">nginx目录（末尾无\）</param>
		public List<ProjectList> GetNginxsiteList(string ngDir)
		{
			// The file is built from the site folders only the first time, as for Apache.
			if (!File.Exists(Application.StartupPath + "\\nginxpro.xml"))
			{
				// Unlike serpath in the Apache methods, ngDir has no trailing backslash. The port
				// and site root come from nginx.conf's first listen and root directives.
				setapachexml(ngDir, "nginxpro.xml", selectnginxport(ngDir), nginxroot(ngDir));
			}
			return readapachexml("nginxpro.xml");
		}

		/// <summary>
		/// nginx.conf中第一个root（网站默认根目录），相对的html原样返回，没有时为空
		/// </summary>
		public string selectnginxconf(string ngDir)
		{
			return nginxvalue(ngDir + "\\conf\\nginx.conf", "root").Replace("/", "\\");
		}

		/// <summary>
		/// nginx.conf中第一个listen（服务端口）
		/// </summary>
		public string selectnginxport(string ngDir)
		{
			return nginxvalue(ngDir + "\\conf\\nginx.conf", "listen");
		}

		/// <summary>
		/// 网站默认根目录的完整路径
		/// </summary>
		public string nginxroot(string ngDir)
		{
			string root = selectnginxconf(ngDir);
			// Only the literal html is treated as relative: D:\nginx with root html gives
			// D:\nginx\html, while any other relative root is returned as is.
			return root == "html" ? ngDir + "\\html" : root;
		}

		/// <summary>
		/// 配置文件中第一个未注释的指令值（去掉分号和引号）
		/// </summary>
		private string nginxvalue(string conf, string name)
		{
			try
			{
				foreach (string line in File.ReadAllLines(conf))
				{
					string s = line.Trim();
					// Requiring a space or tab after the name keeps longer directive names from
					// matching, and a commented #listen never starts with the name. The first
					// match anywhere in the file wins, whatever block it sits in.
					if (s.StartsWith(name + " ") || s.StartsWith(name + "\t"))
					{
						// The name, the ending ; and any quotes are stripped. listen 8080; gives
						// 8080, root "D:/www"; gives D:/www, and listen 80 default_server; gives
						// 80 default_server.
						return s.Substring(name.Length).Trim().TrimEnd(';').Trim().Trim('"');
					}
				}
			}
			catch { }
			return "";
		}

		/// <summary>
		/// 修改nginx的服务端口（nginx.conf中第一个listen）
		/// </summary>
		public bool modnginxport(string ngDir, string newport)
		{
			try
			{
				string conf = ngDir + "\\conf\\nginx.conf";
				string[] lines = File.ReadAllLines(conf);
				int i = 0;
				// The first line whose trimmed text starts with listen is replaced, keeping its
				// indentation; other parameters on that line are dropped. With no such line the
				// index runs past the end and the catch returns false.
				while (!lines[i].Trim().StartsWith("listen"))
				{
					i++;
				}
				lines[i] = lines[i].Substring(0, lines[i].IndexOf("listen")) + "listen       " + newport + ";";
				File.WriteAllLines(conf, lines);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// vhosts.conf中的站点：{名称, 路径, 端口, 域名(逗号分隔)}。名称取自access_log logs/名称.log
		/// </summary>
		public List<string[]> nginxservers(string ngDir)
		{
			List<string[]> list = new List<string[]>();
			// sv holds the block being read, or null between blocks, so directives outside a
			// server block are ignored. No exception is caught, so a missing vhosts.conf throws to
			// the caller.
			string[] sv = null;
			foreach (string line in File.ReadAllLines(ngDir + "\\conf\\vhosts.conf"))
			{
				string s = line.Trim();
				// v is everything after the first space, with ; and quotes removed; server_name
				// a.com b.com; gives a.com b.com.
				string v = s.Contains(" ") ? s.Substring(s.IndexOf(' ')).Trim().TrimEnd(';').Trim().Trim('"') : "";
				// server_name does not start with "server ", so it is never taken for a block
				// opener.
				if (s.StartsWith("server ") || s == "server{")
				{
					sv = new string[] { "", "", "", "" };
				}
				else if (sv != null && s == "}")
				{
					// The first line that is exactly } closes the entry, so the parser expects
					// flat blocks such as those crtnginxconf writes.
					list.Add(sv);
					sv = null;
				}
				else if (sv != null && s.StartsWith("listen"))
				{
					sv[2] = v;
				}
				else if (sv != null && s.StartsWith("server_name"))
				{
					// localhost stands for no domains and is stored as empty. Several names become
					// a comma list: a.com  b.com gives a.com,b.com.
					sv[3] = v == "localhost" ? "" : string.Join(",", v.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
				}
				else if (sv != null && s.StartsWith("access_log"))
				{
					// The site name comes from the access_log file name, so logs/blog.log gives
					// blog. A block without access_log keeps an empty name.
					sv[0] = Path.GetFileNameWithoutExtension(v.Replace('\\', '/'));
				}
				else if (sv != null && s.StartsWith("root"))
				{
					sv[1] = v.Replace("/", "\\");
				}
			}
			return list;
		}

		/// <summary>
		/// 在vhosts.conf中创建（或重建同名）站点
		/// </summary>
		public void crtnginxconf(string ngDir, string sitename, string sitepath, string siteport, string dns)
		{
			if (string.IsNullOrEmpty(sitepath))
			{
				sitepath = nginxroot(ngDir) + "\\" + sitename;
			}
			if (string.IsNullOrEmpty(siteport))
			{
				siteport = selectnginxport(ngDir);
			}
			// Any block with the same access_log name is removed first, so the append replaces it.
			// removenginxnode reads vhosts.conf, so the file must exist before this call.
			removenginxnode(ngDir, sitename);
			// Domains given one per line or comma-separated become space-separated:
			// "a.com\r\nb.com" gives "a.com b.com". An empty result is written as server_name
			// localhost.
			dns = dns.Replace("\r\n", ",").Replace(",", " ").Trim();
			// nginx reads a backslash in a quoted string as an escape, so the root is written with
			// forward slashes (nginx for Windows accepts them).
			string text = "server {\r\n"
				+ "    listen       " + siteport + ";\r\n"
				+ "    server_name  " + (dns == "" ? "localhost" : dns) + ";\r\n"
				+ "    access_log   logs/" + sitename + ".log;\r\n"
				+ "    root         \"" + sitepath.Replace("\\", "/") + "\";\r\n"
				+ "    index        index.html index.htm index.php;\r\n"
				+ "}\r\n";
			// The access_log line written above is the key by which nginxservers, nginxserver and
			// removenginxnode identify the site.
			File.AppendAllText(ngDir + "\\conf\\vhosts.conf", text);
		}

		/// <summary>
		/// 从vhosts.conf中移除站点
		/// </summary>
		public void removenginxnode(string ngDir, string proName)
		{
			string conf = ngDir + "\\conf\\vhosts.conf";
			List<string> lines = new List<string>(File.ReadAllLines(conf));
			int end = 0;
			// The logs/ prefix and .log suffix pin the name, so removing blog does not match
			// logs/myblog.log. Only the first matching block is removed.
			while (end < lines.Count && !(lines[end].Trim().StartsWith("access_log") && lines[end].Contains("logs/" + proName + ".log")))
			{
				end++;
			}
			if (end == lines.Count)
			{
				// A name with no access_log line leaves the file unchanged and unwritten.
				return;
			}
			// The server block around that access_log line: from its opening line to its closing brace.
			int start = end;
			while (!lines[start].Trim().StartsWith("server ") && lines[start].Trim() != "server{")
			{
				start--;
			}
			while (lines[end].Trim() != "}")
			{
				end++;
			}
			// The range covers the opener through the closing brace inclusive. A seven-line block
			// from crtnginxconf at indexes 10 to 16 removes 16-10+1 = 7 lines.
			lines.RemoveRange(start, end - start + 1);
			File.WriteAllLines(conf, lines);
		}

		/// <summary>
		/// vhosts.conf中名为name的站点（nginxservers的一项），没有时为null
		/// </summary>
		public string[] nginxserver(string ngDir, string name)
		{
			foreach (string[] sv in nginxservers(ngDir))
			{
				// Each call rereads vhosts.conf through nginxservers and returns the first block
				// with that name.
				if (sv[0] == name)
				{
					return sv;
				}
			}
			return null;
		}

		/// <summary>
		/// 项目列表中名为name的项目，没有时为null
		/// </summary>
		public static ProjectList findProject(List<ProjectList> list, string name)
		{
			// Returns the first project whose name matches exactly, case included.
			foreach (ProjectList pl in list)
			{
				if (pl.proName == name)
				{
					return pl;
				}
			}
			return null;
		}

		/// <summary>
		/// Removes the named project from nginxpro.xml through the shared XML helper.
		/// </summary>
		public void DelnginxXml(string proName)
		{
			DelapacheXml(proName, "nginxpro.xml");
		}

		/// <summary>
		/// 同步nginx网站目录、vhosts.conf与nginxpro.xml
		/// </summary>
		public string syncnginxxml(string siteRoot, string ngDir)
		{
			try
			{
				List<string> filelist = getApacheList(siteRoot);
				// Sites whose folder is gone leave the config; folders without a site get one on
				// the main port.
				foreach (string[] sv in nginxservers(ngDir))
				{
					if (!Directory.Exists(sv[1]))
					{
						removenginxnode(ngDir, sv[0]);
					}
				}
				foreach (string dir in filelist)
				{
					if (nginxserver(ngDir, dir) == null)
					{
						// Passing an empty port and empty domains makes crtnginxconf use
						// nginx.conf's listen port and server_name localhost.
						crtnginxconf(ngDir, dir, siteRoot + "\\" + dir, "", "");
					}
				}
				// The list is read only after vhosts.conf has settled, and it is a snapshot:
				// entries appended in the loop below are not in it.
				List<ProjectList> xmllist = readapachexml("nginxpro.xml");
				foreach (string[] sv in nginxservers(ngDir))
				{
					ProjectList pl = findProject(xmllist, sv[0]);
					if (pl == null || pl.proPort != sv[2] || pl.proPath != sv[1])
					{
						// New or changed blocks rewrite their node. prodns is the domain list, or
						// localhost:port when there is none (e.g. localhost:8080). A stored ftpPwd
						// carries over, while ftptype is reset.
						appendapachexml(sv[0], sv[3] == "" ? "localhost:" + sv[2] : sv[3], sv[2], sv[1], "", pl == null ? "" : pl.ftpPwd, null, "nginxpro.xml");
					}
				}
				foreach (ProjectList pl in xmllist)
				{
					// Entries without a block are deleted; each check rereads vhosts.conf.
					if (nginxserver(ngDir, pl.proName) == null)
					{
						DelnginxXml(pl.proName);
					}
				}
				return "同步成功";
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// 重启nginx（先停再以其目录为前缀启动）
		/// </summary>
		public void restartNginx(string ngDir)
		{
			// -p sets nginx's prefix to its own folder, with forward slashes and a trailing slash,
			// so relative conf and logs paths resolve there. For example, D:\nginx gives
			// D:\nginx\nginx.exe -p D:/nginx/. start /WAIT waits for the stop command to end.
			string exe = ngDir + "\\nginx.exe -p " + ngDir.Replace("\\", "/") + "/";
			Cmd(new string[] { "start /WAIT " + exe + " -s stop", "start " + exe });
		}
		#endregion

		#region tomcat服务的相关作用
		/// <summary>
		/// 创建tomcat项目xml（格式同apachepro.xml）
		/// </summary>
		/// <param name="root">tomcat目录（末尾有\）</param>
		public void settomcatxml(string root)
		{
			// root must end with a backslash, since paths are joined as root + webapps.
			// setapachexml overwrites tomcatpro.xml from the webapps folders, then synctomcatxml
			// adds .war packages that have no folder.
			setapachexml(root, "tomcatpro.xml", selecttomcatport(root), root + "webapps");
			synctomcatxml(root);
		}

		/// <summary>
		/// Reads tomcatpro.xml as it stands; the result is empty when the file is missing, and
		/// settomcatxml is what builds it.
		/// </summary>
		public List<ProjectList> GetProjectList()
		{
			return readapachexml("tomcatpro.xml");
		}

		public void DeltomcatXml(string proName)
		{
			DelapacheXml(proName, "tomcatpro.xml");
		}

		/// <summary>
		/// webapps中的项目：文件夹及war包（去掉.war）
		/// </summary>
		public List<string> gettomcatList(string root)
		{
			List<string> list = getApacheList(root + "webapps");
			// Directory.GetFiles is outside any try, so a missing webapps folder throws;
			// synctomcatxml returns that message.
			foreach (string war in Directory.GetFiles(root + "webapps", "*.war"))
			{
				// A package and its unpacked folder give one entry, so shop.war next to a shop
				// folder adds nothing new.
				string name = Path.GetFileNameWithoutExtension(war.Replace('\\', '/'));
				if (!list.Contains(name))
				{
					list.Add(name);
				}
			}
			return list;
		}

		/// <summary>
		/// 同步webapps与tomcatpro.xml：添加webapps中有的项目，移除已不存在的
		/// </summary>
		public string synctomcatxml(string root)
		{
			try
			{
				string port = selecttomcatport(root);
				List<string> names = gettomcatList(root);
				List<ProjectList> xmllist = GetProjectList();
				foreach (string name in names)
				{
					// Only names are compared. Projects are added with the current connector port
					// and removed when gone, but a stored port is not refreshed here.
					if (findProject(xmllist, name) == null)
					{
						appendapachexml(name, "localhost:" + port, port, root + "webapps\\" + name, "", "", null, "tomcatpro.xml");
					}
				}
				foreach (ProjectList pl in xmllist)
				{
					if (!names.Contains(pl.proName))
					{
						DeltomcatXml(pl.proName);
					}
				}
				return "同步成功";
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// server.xml中HTTP连接器的端口
		/// </summary>
		public string selecttomcatport(string root)
		{
			XmlElement connector = tomcatconnector(root, new XmlDocument());
			// An empty string stands for an unreadable server.xml or no HTTP connector.
			return connector == null ? "" : connector.GetAttribute("port");
		}

		/// <summary>
		/// Loads server.xml into the caller's document and returns its first Connector whose
		/// protocol does not start with AJP, so modtomcatport can edit that element and save the
		/// same document. A Connector without a protocol attribute counts, since GetAttribute then
		/// returns an empty string; load errors return null.
		/// </summary>
		private XmlElement tomcatconnector(string root, XmlDocument doc)
		{
			try
			{
				// PreserveWhitespace keeps the file's layout when modtomcatport saves it back.
				doc.PreserveWhitespace = true;
				doc.Load(root + "conf\\server.xml");
				foreach (XmlElement c in doc.SelectNodes("//Connector"))
				{
					if (!c.GetAttribute("protocol").StartsWith("AJP"))
					{
						return c;
					}
				}
			}
			catch { }
			return null;
		}

		/// <summary>
		/// 修改server.xml中HTTP连接器的端口
		/// </summary>
		public bool modtomcatport(string root, string newport)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement connector = tomcatconnector(root, doc);
			if (connector == null)
			{
				return false;
			}
			connector.SetAttribute("port", newport);
			// Save is outside any try, so a write error reaches the caller instead of returning
			// false.
			doc.Save(root + "conf\\server.xml");
			return true;
		}
		#endregion

		#region 服务端口
		/// <summary>
		/// 修改服务器端口（0 Apache，1 Nginx，2 Tomcat）
		/// </summary>
		public bool modport(int type, string path, string port)
		{
			// Type 2 edits server.xml, type 1 nginx.conf, and any other value httpd.conf. path
			// follows each server's convention: ending with a backslash for Apache and Tomcat,
			// without one for nginx. ProXml below lists the list files in the same order as these
			// codes.
			return type == 2 ? modtomcatport(path, port) : type == 1 ? modnginxport(path, port) : modconfport(path, port);
		}

		/// <summary>
		/// 各服务器的站点列表文件
		/// </summary>
		public static readonly string[] ProXml = { "apachepro.xml", "nginxpro.xml", "tomcatpro.xml" };
		#endregion

		#region MySQL服务的相关作用

		/// <summary>
		/// 获取mysql的库列表
		/// </summary>
		/// <param name="dbname">mysql用户名</param>
		/// <returns>mysql的库列表</returns>
		public List<MySQLList> GetMySqlList(string dbname, string dbpwd)
		{
			List<MySQLList> list = new List<MySQLList>();
			try
			{
				string value = "";
				// The reply is read as one of three forms: the password-error text, a string
				// starting with 0 for success, or anything else for a failed connection. "0" alone
				// means no databases, and "0db1,db2" lists db1 and db2.
				value = joinMySQL(dbname, dbpwd);
				//如果为null密码不正确
				if (value == "密码不正确")
				{
					if (MessageBox.Show("Root密码不正确,请重新配置,是否前去配置？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// After the dialog, the value from getRoot becomes the password and the
						// whole method runs again. It keeps asking for as long as the password is
						// rejected and the user answers Yes.
						PZRoot pr = new PZRoot();
						pr.ShowDialog();
						pr.Dispose();
						string roots = getRoot();
						if (!string.IsNullOrEmpty(roots))
						{
							return GetMySqlList(dbname, roots);
						}
					}
				}
				//连接失败
				else if (value.Substring(0, 1) != "0")
				{
					MessageBox.Show("数据库连接失败，请检测是否正确安装了数据库");
				}
				else
				{
					if (value == "0")
					{

					}
					else
					{

						// The leading 0 is only a status flag and is dropped before the names are
						// split.
						value = value.Substring(1);

						string[] dbs = value.Split(',');

						//获取mysql路径
						string path = getMysqlPath(dbname, dbpwd);
						// dbNum is a 1-based position, and every row gets the same MySQL path.
						int num = 1;
						for (int i = 0; i < dbs.Length; i++)
						{
							MySQLList mslist = new MySQLList();
							mslist.dbNum = num.ToString();
							//调用当前数据库的用户信息
							string user = GetDBUser("MySQL", dbs[i], dbpwd);
							string userName = "";
							string userPwd = "";
							if (!string.IsNullOrEmpty(user))
							{
								string[] name = user.Split(',');
								userName = name[0];
								userPwd = name[1];
							}
							mslist.dbName = dbs[i];
							mslist.userName = userName;
							mslist.userPwd = userPwd;
							mslist.dbpath = path;
							num++;
							list.Add(mslist);
						}
					}
				}


			}
			catch
			{ }
			// Any exception, including an empty or null reply that makes Substring throw, returns
			// the list as built so far.
			return list;
		}
		#endregion


        #region IIS服务的相关作用
        /// <summary>
        /// Win32 user enumeration. At level 0 each entry in the buffer returned through bufptr is a
        /// USER_INFO_0, and that buffer must be released with NetApiBufferFree.
        /// </summary>
        [DllImport("Netapi32.dll")]
        static extern int NetUserEnum(
        [MarshalAs(UnmanagedType.LPWStr)] string servername,
        int level,
        int filter,
        out IntPtr bufptr,
        int prefmaxlen,
        out int entriesread,
        out int totalentries,
        out int resume_handle);

        [DllImport("Netapi32.dll")]
        static extern int NetApiBufferFree(IntPtr Buffer);

        /// <summary>
        /// Sequential layout with Unicode strings matches the native level-0 entry, a single
        /// pointer to the user name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct USER_INFO_0
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Username;
        }

        /// <summary>
        /// IIS监控：每个站点的Web Service性能计数器，按站点名排序
        /// </summary>
        public List<IISJKList> GetIISJKList()
        {
            List<IISJKList> list = new List<IISJKList>();
            using (ServerManager sm = new ServerManager())
            {
                // Sites are read from the applicationHost configuration's sites section. Each
                // site's name is also its instance name in the Web Service counter category.
                foreach (ConfigurationElement site in sm.GetApplicationHostConfiguration().GetSection("system.applicationHost/sites").GetCollection())
                {
                    string name = (string)site["name"];
                    IISJKList jk = new IISJKList();
                    // iisNum is set in configuration order before sorting, so after the sort the
                    // numbers run in order only if the sites were already in name order.
                    jk.iisNum = list.Count + 1;
                    jk.siteName = name;
                    jk.dqNum = counter("Current Connections", name);
                    jk.maxNum = counter("Maximum Connections", name);
                    jk.webSent = counter("Bytes Sent/sec", name);
                    jk.webReceived = counter("Bytes Received/sec", name);
                    jk.webTotal = counter("Bytes Total/sec", name);
                    jk.tGet = counter("Total Get Requests", name);
                    jk.tPost = counter("Total Post Requests", name);
                    jk.filesSent = counter("Total Files Sent", name);
                    jk.filesReceived = counter("Total Files Received", name);
                    jk.filesTransferred = counter("Total Files Transferred", name);
                    jk.notFoundErrors = counter("Total Not Found Errors", name);
                    jk.sUptime = counter("Service Uptime", name);
                    list.Add(jk);
                }
            }
            list.Sort(c);
            return list;
        }

        /// <summary>
        /// 站点site的Web Service性能计数器name的当前值
        /// </summary>
        static string counter(string name, string site)
        {
            // Opens a read-only counter on the instance named after the site and returns one
            // NextValue as text. A missing category or instance throws through GetIISJKList to its
            // caller.
            return new System.Diagnostics.PerformanceCounter("Web Service", name, site, true).NextValue().ToString();
        }

        /// <summary>
        /// 用来排序的方法，以名字正序排序
        /// </summary>
        static Comparison<IISJKList> c = delegate (IISJKList i1, IISJKList i2)
        {
            // Orders by site name with string.CompareTo, which is a culture-sensitive comparison.
            return i1.siteName.CompareTo(i2.siteName);

        };

        #endregion
    }
}
