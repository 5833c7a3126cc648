/*
 * A tree view node that carries, besides its label, a Type and an arbitrary object given at
 * construction, both returned unchanged by its getters.
 */
using System;
using System.Windows.Forms;

namespace KMLConverterLib.kml
{
    public class KMLTreeNode : TreeNode
    {
        private Type mytype;
        private object feature;

        public KMLTreeNode(string name, Type t, object featuretype)
            : base(name)
        {
            mytype = t;
            feature = featuretype;
        }

        public Type getTreeNodeType()
        {
            return mytype;
        }

        public object getFeatureType()
        {
            return feature;
        }
    }
}
