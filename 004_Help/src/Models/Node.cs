/*
 * A tree of named nodes with string attributes and optional text that can render itself as
 * HTML-like markup, extract its plain text and count its nodes. AddChild links nodes and refuses
 * one it has already attached. InnerHtml, InnerText and InnerNodeCount are recomputed by recursion
 * on every read. Name, Children, Attributes and Text are the members marked for Json.NET.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Help.Models
{
    public class Node
    {
        private string _name;
        private string _guid;
        private bool _hasParent;
        private List<Node> _children;
        private Dictionary<string, string> _attributes;
        private string _text;

        /// <summary>
        /// These names are written as one self-closing tag with no children, matched
        /// case-sensitively, so "IMG" is not treated as void.
        /// </summary>
        private static List<string> VoidElements = new List<string>() { "area", "base", "br", "col", "command",
                                                                        "embed", "hr", "img", "input", "link",
                                                                        "meta", "param", "source" };

        public Node(string guid, string name)
        {
            if (guid == null || name == null)
                throw new ArgumentNullException("Cannot insert null value!");

            _guid = guid;
            _name = name;
            _children = new List<Node>();
            _attributes = new Dictionary<string, string>();
            _text = null;
        }

        [JsonProperty]
        public string Name
        {
            get { return _name; }
            set { _name = value;}
        }

        [JsonProperty]
        public List<Node> Children
        {
            get { return _children; }
        }

        [JsonProperty]
        public Dictionary<string, string> Attributes
        {
            get { return _attributes; }
            set { _attributes = value;}
        }

        [JsonProperty]
        public string Text
        {
            get { return _text; }
            set { _text = value;}
        }

        /// <summary>
        /// Markup for this node itself, its own tags included, followed by all of its descendants.
        /// </summary>
        public string InnerHtml
        {
            get { return _getInnerHtml(this); }
        }
        public int InnerNodeCount
        {
            get { return _getInnerNodeCount(this,1);}
        }
        public string InnerText
        {
            get { return _getInnerText(this);}
        }

        public void AddChild(Node child)
        {
            if (child == null)
                throw new ArgumentNullException("Cannot insert null value!");

            // Only AddChild sets this flag, so a node attached once through it is refused a second
            // time, even by the same parent.
            if (child._hasParent == true)
                throw new ArgumentException("The node already has a parent!");

            _children.Add(child);
            child._hasParent = true;
        }

        public void AddAttribute(string name, string value)
        {
            if (name == null)
                throw new ArgumentNullException("Cannot insert a null value!");
            // AddAttribute and SetAttribute each hand off to the other only in the case the other
            // handles directly, so both just add or overwrite the value and never recurse more
            // than once.
            if (_attributes.ContainsKey(name))
                SetAttribute(name, value);
            else
                _attributes.Add(name, value);
        }

        public void SetAttribute(string name, string value)
        {
            if (name == null)
                throw new ArgumentNullException("Cannot set a null value!");
            if (_attributes.ContainsKey(name) == false)
                AddAttribute(name, value);
            else
                _attributes[name] = value;
        }

        /// <summary>
        /// Counts the node, its direct children and then the nodes below each child. A root with
        /// two leaf children gives 1 + 2 + 0 + 0 = 3, so every node is counted once.
        /// </summary>
        private int _getInnerNodeCount(Node node, int sum = 1)
        {
            sum += node.Children.Count;
            foreach (Node child in node.Children) {
                // Children pass 0 because their parent's Children.Count already counted them; for
                // a chain root, A, B the root gives 1+1, A gives 0+1 and B gives 0, totalling 3.
                sum +=_getInnerNodeCount(child,0);
            }
            return sum;
        }

        private string _getInnerText(Node node)
        {
            return _getInnerText(node, "");
        }

        private string _getInnerText(Node node, string accumulator)
        {
            if (node.Text != null)
                return accumulator + node.Text;
            else {
                // A node with neither children nor attributes yields one space; one with
                // attributes but no children yields an empty string. For a p node whose children
                // are a text node "Hi" and a bare br node, the result is "Hi ".
                if (node.Children.Count > 0 || node.Attributes.Count > 0) {
                    foreach (Node child in node.Children) {
                        accumulator += _getInnerText(child);
                    }
                    return accumulator;
                } else
                    return " ";
            }
        }

        private string _getInnerHtml(Node node)
        {
            return _getInnerHtml(node, "");
        }
        private string _getInnerHtml(Node node, string accumulator)
        {
            // Text nodes, named "#text", contribute their Text as stored, with no tags around it.
            if (node.Name == "#text")
                return accumulator + node.Text;
            else if (VoidElements.Contains(node.Name)) {
                accumulator += "<" + node.Name;
                if (node.Attributes.Count > 0) {
                    foreach (KeyValuePair<string, string> attr in node.Attributes) {
                        // A valued attribute is written as key="value" followed by a space, a null
                        // value as the bare key; an img with src a.png becomes <img src="a.png"
                        // />.
                        if (attr.Value != null)
                            accumulator += " " + attr.Key + "=\"" + attr.Value + "\" ";
                        else
                            accumulator += " " + attr.Key;
                    }
                }
                // Void elements close with "/>" and their children are not written.
                accumulator += "/>";
                return accumulator;
            } else {
                // Other elements get an opening tag with the same attribute rules, every child's
                // markup, then a closing tag, so a p holding the text Hi gives <p>Hi</p>.
                accumulator += "<" + node.Name;
                if (node.Attributes.Count > 0) {
                    foreach (KeyValuePair<string, string> attr in node.Attributes) {
                        if (attr.Value != null)
                            accumulator += " " + attr.Key + "=\"" + attr.Value + "\" ";
                        else
                            accumulator += " " + attr.Key;
                    }
                }
                accumulator += ">";
                if (node.Children.Count > 0) {
                    foreach (Node child in node.Children) {
                        accumulator += _getInnerHtml(child);
                    }
                }
                accumulator += "</" + node.Name + ">";
                return accumulator;
            }
        }
    }
}
