/*
 * Maps an OSM relation element for XmlSerializer: id, visible, version and changeset become
 * attributes, and the repeated tag and member children become lists. Member maps each member's
 * ref, type and role attributes. NAME looks up the "name" tag through getValueForKey on its first
 * read and caches the result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace KMLConverterLib.osm
{
	#region OSM

	[Serializable]
	public class Relation
	{
		private string id;
		[XmlAttribute("id")]
		public string ID
		{
			get { return id; }
			set { id = value; }
		}

		private bool visible;
		[XmlAttribute("visible")]
		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		protected string version = "";
		[XmlAttribute("version")]
		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		protected string changeset = "";
		[XmlAttribute("changeset")]
		public string Changeset
		{
			get { return changeset; }
			set { changeset = value; }
		}

		private List<Tag> taglist;
		[XmlElement(ElementName = "tag")]
		public List<Tag> Taglist
		{
			get { return taglist; }
			set { taglist = value; }
		}

		private List<Member> memberlist;
		[XmlElement(ElementName = "member")]
		public List<Member> Memberlist
		{
			get { return memberlist; }
			set { memberlist = value; }
		}

		private string nametag;
		public string NAME
		{
			get
			{
				// An empty result is cached as well, so tags added or changed after the first read
				// are not reflected.
				if (this.nametag == null)
				{
					this.nametag = this.getValueForKey("name");
				}
				return this.nametag;
			}
		}

		public string getValueForKey(String key)
		{
			string result = "";
			// The key match ignores case, the first matching tag wins, and an empty string is
			// returned when no tag matches. A null taglist makes the loop throw.
			foreach (Tag tag in this.taglist)
			{
				if (tag.K.ToLower().Equals(key.ToLower()))
				{
					result = tag.V;
					break;
				}
			}

			return result;
		}
	}

	[Serializable]
	public class Member
	{
		private string type;
		/// <summary>
		/// The "ref" attribute maps to Reference and reference, while the type field declared just
		/// above belongs to the Type property below.
		/// </summary>
		[XmlAttribute("ref")]
		public string Reference
		{
			get { return reference; }
			set { reference = value; }
		}
		private string reference;
		[XmlAttribute("type")]
		public string Type
		{
			get { return type; }
			set { type = value; }
		}
		private string role;
		[XmlAttribute("role")]
		public string Role
		{
			get { return role; }
			set { role = value; }
		}

	}

	#endregion
}
