/*
 * Reads and rewrites a KML 2.1 object tree whose root item is a Document or a Folder. A geometry
 * is chosen by name through getSelectedType and matched by exact runtime type, so a placemark
 * counts only if its geometry is exactly that class. The readers walk the features and turn
 * matching placemarks into Placemark objects through getPlacemark, or into KMLTreeNode trees for
 * display. appendLinestringFromPlacemarks and the keep methods change the objects in place, so
 * later reads see the added or pruned features.
 */
using System;
using KMLConverterLib.kml.serializer.kml21;
using System.Xml.Serialization;
using KMLConverterLib.parser;
using System.Collections.Generic;
using System.Windows.Forms;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.kml
{
	public class KML21Document : IGeoDocument
	{
		/// <summary>
		/// Root of the tree that the readers walk and that the keep methods prune in place.
		/// </summary>
		private KmlType kmltype;
		
		public KML21Document()
		{
			kmltype = new KmlType();
		}
		public KML21Document(KmlType kml) : base() {
			// The given tree is held by reference, so pruning through this document also changes
			// the caller's object.
			kmltype = kml;
		}
		#region getters and setters
		public KmlType KML
		{
			get
			{
				return kmltype;
			}
		}
		#endregion

		#region public methods
		public List<Placemark> getAllPlacemarks() {

			// Returns only Point placemarks, gathered from folders at every depth.
			Type t = getSelectedType("POINT_TYPE");
			return getAllPlacemarks(kmltype, null, t);
		}
		public List<Placemark> getAllLinestrings() {

			Type t = getSelectedType("LINE_STRING");
			List<Placemark> result = getAllPlacemarks(kmltype, null, t);
			// MultiGeometry placemarks come after all plain line strings. getPlacemark turns each
			// one into one entry per LineString it holds, so a MultiGeometry with two line strings
			// and a point adds two entries.
			t = getSelectedType("MULTI_GEOMETRY");
			result.AddRange(getAllPlacemarks(kmltype, null, t));

			return result;
		}

		/// <summary>
		/// append must be a FolderType or a DocumentType, because the length of its item array is
		/// needed. A null item array counts as empty.
		/// </summary>
		public void appendLinestringFromPlacemarks(List<Placemark> placemarks, string name, Object append) {
			FolderType folder = append as FolderType;
			DocumentType document = append as DocumentType;
			FeatureType[] fts = null;

			if (folder != null) {
				fts = folder.Items1 ?? new FeatureType[0];
			} else if (document != null) {
				fts = document.Items1 ?? new FeatureType[0];
			}

			// The array grows by one and the new placemark goes last. With three existing features
			// the result has four, and the placemark sits at index 3.
			FeatureType[] nft = new FeatureType[fts.Length + 1];
			int i ;
			for (i = 0; i < fts.Length; i++) {
				FeatureType f = fts[i];
				nft[i] = f;
			}

			PlacemarkType placemark = new PlacemarkType();
			placemark.name = name;

			LineStringType linestring = new LineStringType();
			linestring.coordinates = PlacemarkUtils.getLinestring(placemarks);

			placemark.Item1 = linestring;
			nft[fts.Length] = placemark;

			if (folder != null) {
				folder.Items1 = nft;
			} else if (document != null) {
				document.Items1 = nft;
			}
		}

		/// <summary>
		/// The root node is labelled "Document" even for a Folder root. Folders are always added,
		/// even when none of their placemarks match, while placemarks of another geometry are left
		/// out. If the root item is neither kind, root stays null, the loop runs over an empty
		/// array, and null is returned.
		/// </summary>
		public KMLTreeNode getDocumentTreeNodes(string type) {
			
			FeatureType[] fts = null;
			KMLTreeNode root = null;

			FolderType folder = kmltype.Item as FolderType;
			DocumentType document = kmltype.Item as DocumentType;

			if (folder != null) {
				fts = folder.Items1;
				root = new KMLTreeNode("Document", folder.GetType(), folder);
			} else if (document != null) {
				fts = document.Items1;
				root = new KMLTreeNode("Document", document.GetType(), document);
			}

			// An unknown type string gives null, so no placemark matches and only the folder
			// structure is built.
			Type t = getSelectedType(type);
			foreach (FeatureType ft in fts ?? new FeatureType[0]) {
				
				appendChildNodes(root, ft, t);
			}
			
			return root;
		}
	
		/// <summary>
		/// The object's exact type must be FolderType or DocumentType, and anything else yields an
		/// empty list. Only direct children are read.
		/// </summary>
		public List<Placemark> getListForFolder(Object ft, string type) {
			
			List<Placemark> list = new List<Placemark>();
			Type t = getSelectedType(type);

			if (ft.GetType() == typeof(FolderType)) {
				FolderType folder = (FolderType)ft;
				list = getListFromFolderType(folder, t);
			} else if (ft.GetType() == typeof(DocumentType)) {
				DocumentType document = (DocumentType)ft;
				list = getListFromDocumentType(document, t);
			}

			return list;
		}

		public void keepLinestrings() {

			startKeepLinestring(false, typeof(LineStringType));
		}
		/// <summary>
		/// Like keepLinestrings, but a placemark of another geometry, or with none, also stays when
		/// its description holds non-blank text.
		/// </summary>
		public void keepLinstringsAndPOI() {

			startKeepLinestring(true, typeof(LineStringType));
		}
        public int getDocumentType()
        {
            return ParserFactory.KML;
        }
		#endregion

		#region private methods
		#region selecting and keeping linestrings

		/// <summary>
		/// The root item is cast to DocumentType, so this requires a Document root.
		/// </summary>
		private void startKeepLinestring(Boolean pois, Type keeptype) {
		
			DocumentType doc = (DocumentType)kmltype.Item;
			FeatureType[] fts = doc.Items1;

			keep(fts, keeptype, doc, null, pois);
		}

		/// <summary>
		/// Exactly one of rootdoc and folderdoc is set, and that one receives the filtered array.
		/// Nested folders are filtered first and are kept even if they end up empty. Features that
		/// are neither folders nor placemarks are dropped.
		/// </summary>
		private void keep(FeatureType[] ft, Type keeptype, DocumentType rootdoc, FolderType folderdoc, 
			Boolean pois) {
			
			List<FeatureType> list = new List<FeatureType>();
			foreach (FeatureType fts in ft) {
				if (fts.GetType() == typeof(FolderType)) {
					list.Add(fts);
					
					FolderType folder = (FolderType)fts;
					// Passing the folder as folderdoc makes the recursive call write its filtered
					// items back into that folder.
					keep(folder.Items1, keeptype, null, folder, pois);

				} else if (fts.GetType() == typeof(PlacemarkType)) {

					PlacemarkType pm = (PlacemarkType)fts;
					GeometryType gt = pm.Item1;
					if (gt != null && gt.GetType() == keeptype) {
						list.Add(fts);
					} else if (pois && pm.description != null) {
						try {
							if (pm.description.Trim().Length > 0) {
								list.Add(pm);
							}
						} catch (Exception) {
						}
					}
				}
			}
		
			FeatureType[] newfts = new FeatureType[list.Count];

			int i;
			for (i = 0; i < list.Count; i++) {
				FeatureType ftps = list[i];
				newfts[i] = ftps;
			}
			
			if (rootdoc == null) {
				folderdoc.Items1 = newfts;
			} else {
				rootdoc.Items1 = newfts;
			}
		}
		#endregion

		/// <summary>
		/// The node is created first but added only for a folder, for a placemark whose geometry
		/// matches, or for any other feature kind. An exception while walking a folder's children
		/// is swallowed, which keeps the nodes added so far.
		/// </summary>
		private void appendChildNodes(KMLTreeNode root, FeatureType ft, Type type) {
			
			KMLTreeNode node = new KMLTreeNode(ft.name, ft.GetType(), ft);

			if (ft.GetType() == typeof(PlacemarkType)) {
				PlacemarkType pm = (PlacemarkType)ft;

				GeometryType gp = pm.Item1;
				if (gp == null || gp.GetType() != type) {
					return;
				}
			}

			root.Nodes.Add(node);
			
			if (ft.GetType() == typeof(FolderType)) {
				try {
					FolderType f = (FolderType)ft;
					FeatureType[] fts = f.Items1;

					if (fts != null) {
						foreach (FeatureType foldertype in fts) {
							appendChildNodes(node, foldertype, type);
						}
					}
				} catch (Exception) {
					
				}
			}
		}

		#region placemark creation
		/// <summary>
		/// Only direct children are read; a null item array stops the loop and returns an empty
		/// list, and placemarks without geometry are left out.
		/// </summary>
		private List<Placemark> getListFromFolderType(FolderType folder, Type type) {
			
			List<Placemark> result = new List<Placemark>();
			FeatureType[] ft = folder.Items1;

			try {
				foreach (FeatureType t in ft) {
					
					if (t.GetType() == typeof(PlacemarkType)) {
						PlacemarkType p = (PlacemarkType)t;
						
						if (p.Item1 != null && p.Item1.GetType() == type) {
							List<Placemark> pl = getPlacemark(p);
							result.AddRange(pl);
						}
					}
				}
			} catch (Exception) {
			}
		
			return result;
		}


		private List<Placemark> getListFromDocumentType(DocumentType folder, Type type) {
			
			List<Placemark> result = new List<Placemark>();
			FeatureType[] ft = folder.Items1;

			try {
				foreach (FeatureType t in ft) {
					
					if (t.GetType() == typeof(PlacemarkType)) {
						PlacemarkType p = (PlacemarkType)t;
						
						if (p.Item1 != null && p.Item1.GetType() == type) {
							List<Placemark> pl = getPlacemark(p);
							result.AddRange(pl);
						}
					}
				}
			} catch (Exception) {
			}
		
			return result;
		}

		/// <summary>
		/// kmltype takes priority, and the recursive calls pass null for it so that the folder is
		/// read instead. The parameter hides the field of the same name. Any exception is written
		/// to the console, and the placemarks found so far are returned.
		/// </summary>
		private List<Placemark> getAllPlacemarks(KmlType kmltype, FolderType foldertype, Type t) {
			
			List<Placemark> result = new List<Placemark>();
			try {
				FeatureType[] ft = null;

				if (kmltype != null) {
					DocumentType doc = kmltype.Item as DocumentType;
					// A root item that is not a DocumentType is cast to FolderType, so any other
					// kind throws and gives an empty result.
					ft = doc != null ? doc.Items1 : ((FolderType)kmltype.Item).Items1;
				} else if (foldertype != null) {
					ft = foldertype.Items1;
				}

				for (int i = 0; i < ft.Length; i++) {
					FeatureType f = ft[i];
					Type type = f.GetType();
					if (type == typeof(FolderType)) {
				
						FolderType folder = (FolderType)f;
						List<Placemark> placemarks = getAllPlacemarks(null, folder, t);
						
						result.AddRange(placemarks);
					} else if (type == typeof(PlacemarkType)) {
				
						PlacemarkType placemark = (PlacemarkType)f;
						GeometryType gt = placemark.Item1;
						if (gt != null && gt.GetType() == t) {
							List<Placemark> pl = getPlacemark(placemark);
							result.AddRange(pl);
						}
					}
				}
			} catch (Exception ee) {
				Console.WriteLine(ee.Message);
			}
			return result;
		}

		/// <summary>
		/// Callers pass only placemarks with non-null geometry. A Point or LineString gives one
		/// entry, and a MultiGeometry gives one entry per LineString it holds, each with the same
		/// name and description. Any other geometry gives an empty list.
		/// </summary>
		private List<Placemark> getPlacemark(PlacemarkType placemarktype) {
			
			List<Placemark> result = new List<Placemark>();
			GeometryType gt = placemarktype.Item1;
			
			if (gt.GetType() == typeof(PointType)) {

				Placemark placemark = new Placemark(placemarktype.name, placemarktype.description);
				
				PointType p = (PointType)gt;
				PlacemarkPoint pm = new PlacemarkPoint(p.coordinates);
				placemark.setPlacemarkpoint(pm);
				result.Add(placemark);
				
			} else if (gt.GetType() == typeof(LineStringType)) {

				Placemark placemark = new Placemark(placemarktype.name, placemarktype.description);
				
				LineStringType l = (LineStringType)gt;
				placemark.setLinestring(l.coordinates);
				result.Add(placemark);
						
			} else if (gt.GetType() == typeof(MultiGeometryType)) {
				
				MultiGeometryType mg = (MultiGeometryType)gt;

				try {
					// Members that are not LineStrings are skipped. An exception here keeps the
					// entries already added.
					foreach (GeometryType geotype in mg.Items) {
						if (geotype.GetType() == typeof(LineStringType)) {
							
							LineStringType l = (LineStringType)geotype;

							Placemark placemark = new Placemark(placemarktype.name, placemarktype.description);
							
							placemark.setLinestring(l.coordinates);
							result.Add(placemark);
						}
					}
				} catch (Exception) {
				}
			} 

			return result;
		}

		#endregion

		#region type selection

		/// <summary>
		/// The comparison is case-sensitive. Any other string gives null, and a null string throws.
		/// </summary>
		private Type getSelectedType(string type) {
			Type t = null;

			if (type.Equals("POINT_TYPE")) {
				t = typeof(PointType);
			} else if (type.Equals("LINE_STRING")) {
				t = typeof(LineStringType);
			} else if (type.Equals("MULTI_GEOMETRY")) {
				t = typeof(MultiGeometryType);
			}
	
			return t;
		}
		#endregion
		#endregion
	}
}
