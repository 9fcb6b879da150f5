/*
 * Shows an HTML page inside a WebBrowser control as an editing dialog, and moves markup in and out
 * of that page through its scripts. The constructor loads index.html from the application folder.
 * The html setter writes a string into the page's content element and runs setupForm. The html
 * getter runs submitForm, flattens the result and turns the named and decimal references listed in
 * charmap back into plain characters. OK, Cancel and the window's close box all just hide the
 * form, so one instance and its loaded page stay alive to be shown again.
 */
using System;
using System.Windows.Forms;

namespace TinyMCE
{
    public partial class TinyMCEditor : Form
    {
        /// <summary>
        /// Columns are the named reference, the decimal reference, the character and a label; only
        /// the first three are read here. Every reference ends in a semicolon, so a short name
        /// never matches inside a longer one: "&amp;not;" is not found in "&amp;notin;".
        /// "&amp;amp;" and hex forms such as "&amp;#xA0;" are not listed and stay encoded; the rows
        /// of "&amp;lt;", "&amp;gt;" and "&amp;quot;" are skipped, so typed text never turns into markup.
        /// </summary>
        String[,] charmap =
          {
		{"&nbsp;", "&#160;", " ", "no-break space"},

		{"&quot;", "&#34;", "\"", "quotation mark"},

		{"&cent;", "&#162;", "¢", "cent sign"},
		{"&euro;", "&#8364;", "€", "euro sign"},
		{"&pound;", "&#163;", "£", "pound sign"},
		{"&yen;", "&#165;", "¥", "yen sign"},
		{"&copy;", "&#169;", "©", "copyright sign"},
		{"&reg;", "&#174;", "®", "registered sign"},
		{"&trade;", "&#8482;", "™", "trade mark sign"},
		{"&permil;", "&#8240;", "‰", "per mille sign"},
		{"&micro;", "&#181;", "µ", "micro sign"},
		{"&middot;", "&#183;", "·", "middle dot"},
		{"&bull;", "&#8226;", "•", "bullet"},
		{"&hellip;", "&#8230;", "…", "three dot leader"},
		{"&prime;", "&#8242;", "′", "minutes / feet"},
		{"&Prime;", "&#8243;", "″", "seconds / inches"},
		{"&sect;", "&#167;", "§", "section sign"},
		{"&para;", "&#182;", "¶", "paragraph sign"},
		{"&szlig;", "&#223;", "ß", "sharp s / ess-zed"},

		{"&lsaquo;", "&#8249;", "‹", "single left-pointing angle quotation mark"},
		{"&rsaquo;", "&#8250;", "›", "single right-pointing angle quotation mark"},
		{"&laquo;", "&#171;", "«", "left pointing guillemet"},
		{"&raquo;", "&#187;", "»", "right pointing guillemet"},
		{"&lsquo;", "&#8216;", "‘", "left single quotation mark"},
		{"&rsquo;", "&#8217;", "’", "right single quotation mark"},
		{"&ldquo;", "&#8220;", "“", "left double quotation mark"},
		{"&rdquo;", "&#8221;", "”", "right double quotation mark"},
		{"&sbquo;", "&#8218;", "‚", "single low-9 quotation mark"},
		{"&bdquo;", "&#8222;", "„", "double low-9 quotation mark"},
		{"&lt;", "&#60;", "<", "less-than sign"},
		{"&gt;", "&#62;", ">", "greater-than sign"},
		{"&le;", "&#8804;", "≤", "less-than or equal to"},
		{"&ge;", "&#8805;", "≥", "greater-than or equal to"},
		{"&ndash;", "&#8211;", "–", "en dash"},
		{"&mdash;", "&#8212;", "—", "em dash"},
		{"&macr;", "&#175;", "¯", "macron"},
		{"&oline;", "&#8254;", "‾", "overline"},
		{"&curren;", "&#164;", "¤", "currency sign"},
		{"&brvbar;", "&#166;", "¦", "broken bar"},
		{"&uml;", "&#168;", "¨", "diaeresis"},
		{"&iexcl;", "&#161;", "¡", "inverted exclamation mark"},
		{"&iquest;", "&#191;", "¿", "turned question mark"},
		{"&circ;", "&#710;", "ˆ", "circumflex accent"},
		{"&tilde;", "&#732;", "˜", "small tilde"},
		{"&deg;", "&#176;", "°", "degree sign"},
		{"&minus;", "&#8722;", "−", "minus sign"},
		{"&plusmn;", "&#177;", "±", "plus-minus sign"},
		{"&divide;", "&#247;", "÷", "division sign"},
		{"&frasl;", "&#8260;", "⁄", "fraction slash"},
		{"&times;", "&#215;", "×", "multiplication sign"},
		{"&sup1;", "&#185;", "¹", "superscript one"},
		{"&sup2;", "&#178;", "²", "superscript two"},
		{"&sup3;", "&#179;", "³", "superscript three"},
		{"&frac14;", "&#188;", "¼", "fraction one quarter"},
		{"&frac12;", "&#189;", "½", "fraction one half"},
		{"&frac34;", "&#190;", "¾", "fraction three quarters"},

		{"&fnof;", "&#402;", "ƒ", "function / florin"},
		{"&int;", "&#8747;", "∫", "integral"},
		{"&sum;", "&#8721;", "∑", "n-ary sumation"},
		{"&infin;", "&#8734;", "∞", "infinity"},
		{"&radic;", "&#8730;", "√", "square root"},
		{"&sim;", "&#8764;", "∼", "similar to"},
		{"&cong;", "&#8773;", "≅", "approximately equal to"},
		{"&asymp;", "&#8776;", "≈", "almost equal to"},
		{"&ne;", "&#8800;", "≠", "not equal to"},
		{"&equiv;", "&#8801;", "≡", "identical to"},
		{"&isin;", "&#8712;", "∈", "element of"},
		{"&notin;", "&#8713;", "∉", "not an element of"},
		{"&ni;", "&#8715;", "∋", "contains as member"},
		{"&prod;", "&#8719;", "∏", "n-ary product"},
		{"&and;", "&#8743;", "∧", "logical and"},
		{"&or;", "&#8744;", "∨", "logical or"},
		{"&not;", "&#172;", "¬", "not sign"},
		{"&cap;", "&#8745;", "∩", "intersection"},
		{"&cup;", "&#8746;", "∪", "union"},
		{"&part;", "&#8706;", "∂", "partial differential"},
		{"&forall;", "&#8704;", "∀", "for all"},
		{"&exist;", "&#8707;", "∃", "there exists"},
		{"&empty;", "&#8709;", "∅", "diameter"},
		{"&nabla;", "&#8711;", "∇", "backward difference"},
		{"&lowast;", "&#8727;", "∗", "asterisk operator"},
		{"&prop;", "&#8733;", "∝", "proportional to"},
		{"&ang;", "&#8736;", "∠", "angle"},
		{"&acute;", "&#180;", "´", "acute accent"},
		{"&cedil;", "&#184;", "¸", "cedilla"},
		{"&ordf;", "&#170;", "ª", "feminine ordinal indicator"},
		{"&ordm;", "&#186;", "º", "masculine ordinal indicator"},
		{"&dagger;", "&#8224;", "†", "dagger"},
		{"&Dagger;", "&#8225;", "‡", "double dagger"},
		{"&Agrave;", "&#192;", "À", "A - grave"},
		{"&Aacute;", "&#193;", "Á", "A - acute"},
		{"&Acirc;", "&#194;", "Â", "A - circumflex"},
		{"&Atilde;", "&#195;", "Ã", "A - tilde"},
		{"&Auml;", "&#196;", "Ä", "A - diaeresis"},
		{"&Aring;", "&#197;", "Å", "A - ring above"},
		{"&AElig;", "&#198;", "Æ", "ligature AE"},
		{"&Ccedil;", "&#199;", "Ç", "C - cedilla"},
		{"&Egrave;", "&#200;", "È", "E - grave"},
		{"&Eacute;", "&#201;", "É", "E - acute"},
		{"&Ecirc;", "&#202;", "Ê", "E - circumflex"},
		{"&Euml;", "&#203;", "Ë", "E - diaeresis"},
		{"&Igrave;", "&#204;", "Ì", "I - grave"},
		{"&Iacute;", "&#205;", "Í", "I - acute"},
		{"&Icirc;", "&#206;", "Î", "I - circumflex"},
		{"&Iuml;", "&#207;", "Ï", "I - diaeresis"},
		{"&ETH;", "&#208;", "Ð", "ETH"},
		{"&Ntilde;", "&#209;", "Ñ", "N - tilde"},
		{"&Ograve;", "&#210;", "Ò", "O - grave"},
		{"&Oacute;", "&#211;", "Ó", "O - acute"},
		{"&Ocirc;", "&#212;", "Ô", "O - circumflex"},
		{"&Otilde;", "&#213;", "Õ", "O - tilde"},
		{"&Ouml;", "&#214;", "Ö", "O - diaeresis"},
		{"&Oslash;", "&#216;", "Ø", "O - slash"},
		{"&OElig;", "&#338;", "Œ", "ligature OE"},
		{"&Scaron;", "&#352;", "Š", "S - caron"},
		{"&Ugrave;", "&#217;", "Ù", "U - grave"},
		{"&Uacute;", "&#218;", "Ú", "U - acute"},
		{"&Ucirc;", "&#219;", "Û", "U - circumflex"},
		{"&Uuml;", "&#220;", "Ü", "U - diaeresis"},
		{"&Yacute;", "&#221;", "Ý", "Y - acute"},
		{"&Yuml;", "&#376;", "Ÿ", "Y - diaeresis"},
		{"&THORN;", "&#222;", "Þ", "THORN"},
		{"&agrave;", "&#224;", "à", "a - grave"},
		{"&aacute;", "&#225;", "á", "a - acute"},
		{"&acirc;", "&#226;", "â", "a - circumflex"},
		{"&atilde;", "&#227;", "ã", "a - tilde"},
		{"&auml;", "&#228;", "ä", "a - diaeresis"},
		{"&aring;", "&#229;", "å", "a - ring above"},
		{"&aelig;", "&#230;", "æ", "ligature ae"},
		{"&ccedil;", "&#231;", "ç", "c - cedilla"},
		{"&egrave;", "&#232;", "è", "e - grave"},
		{"&eacute;", "&#233;", "é", "e - acute"},
		{"&ecirc;", "&#234;", "ê", "e - circumflex"},
		{"&euml;", "&#235;", "ë", "e - diaeresis"},
		{"&igrave;", "&#236;", "ì", "i - grave"},
		{"&iacute;", "&#237;", "í", "i - acute"},
		{"&icirc;", "&#238;", "î", "i - circumflex"},
		{"&iuml;", "&#239;", "ï", "i - diaeresis"},
		{"&eth;", "&#240;", "ð", "eth"},
		{"&ntilde;", "&#241;", "ñ", "n - tilde"},
		{"&ograve;", "&#242;", "ò", "o - grave"},
		{"&oacute;", "&#243;", "ó", "o - acute"},
		{"&ocirc;", "&#244;", "ô", "o - circumflex"},
		{"&otilde;", "&#245;", "õ", "o - tilde"},
		{"&ouml;", "&#246;", "ö", "o - diaeresis"},
		{"&oslash;", "&#248;", "ø", "o slash"},
		{"&oelig;", "&#339;", "œ", "ligature oe"},
		{"&scaron;", "&#353;", "š", "s - caron"},
		{"&ugrave;", "&#249;", "ù", "u - grave"},
		{"&uacute;", "&#250;", "ú", "u - acute"},
		{"&ucirc;", "&#251;", "û", "u - circumflex"},
		{"&uuml;", "&#252;", "ü", "u - diaeresis"},
		{"&yacute;", "&#253;", "ý", "y - acute"},
		{"&thorn;", "&#254;", "þ", "thorn"},
		{"&yuml;", "&#255;", "ÿ", "y - diaeresis"},

		{"&Alpha;", "&#913;", "Α", "Alpha"},
		{"&Beta;", "&#914;", "Β", "Beta"},
		{"&Gamma;", "&#915;", "Γ", "Gamma"},
		{"&Delta;", "&#916;", "Δ", "Delta"},
		{"&Epsilon;", "&#917;", "Ε", "Epsilon"},
		{"&Zeta;", "&#918;", "Ζ", "Zeta"},
		{"&Eta;", "&#919;", "Η", "Eta"},
		{"&Theta;", "&#920;", "Θ", "Theta"},
		{"&Iota;", "&#921;", "Ι", "Iota"},
		{"&Kappa;", "&#922;", "Κ", "Kappa"},
		{"&Lambda;", "&#923;", "Λ", "Lambda"},
		{"&Mu;", "&#924;", "Μ", "Mu"},
		{"&Nu;", "&#925;", "Ν", "Nu"},
		{"&Xi;", "&#926;", "Ξ", "Xi"},
		{"&Omicron;", "&#927;", "Ο", "Omicron"},
		{"&Pi;", "&#928;", "Π", "Pi"},
		{"&Rho;", "&#929;", "Ρ", "Rho"},
		{"&Sigma;", "&#931;", "Σ", "Sigma"},
		{"&Tau;", "&#932;", "Τ", "Tau"},
		{"&Upsilon;", "&#933;", "Υ", "Upsilon"},
		{"&Phi;", "&#934;", "Φ", "Phi"},
		{"&Chi;", "&#935;", "Χ", "Chi"},
		{"&Psi;", "&#936;", "Ψ", "Psi"},
		{"&Omega;", "&#937;", "Ω", "Omega"},
		{"&alpha;", "&#945;", "α", "alpha"},
		{"&beta;", "&#946;", "β", "beta"},
		{"&gamma;", "&#947;", "γ", "gamma"},
		{"&delta;", "&#948;", "δ", "delta"},
		{"&epsilon;", "&#949;", "ε", "epsilon"},
		{"&zeta;", "&#950;", "ζ", "zeta"},
		{"&eta;", "&#951;", "η", "eta"},
		{"&theta;", "&#952;", "θ", "theta"},
		{"&iota;", "&#953;", "ι", "iota"},
		{"&kappa;", "&#954;", "κ", "kappa"},
		{"&lambda;", "&#955;", "λ", "lambda"},
		{"&mu;", "&#956;", "μ", "mu"},
		{"&nu;", "&#957;", "ν", "nu"},
		{"&xi;", "&#958;", "ξ", "xi"},
		{"&omicron;", "&#959;", "ο", "omicron"},
		{"&pi;", "&#960;", "π", "pi"},
		{"&rho;", "&#961;", "ρ", "rho"},
		{"&sigmaf;", "&#962;", "ς", "final sigma"},
		{"&sigma;", "&#963;", "σ", "sigma"},
		{"&tau;", "&#964;", "τ", "tau"},
		{"&upsilon;", "&#965;", "υ", "upsilon"},
		{"&phi;", "&#966;", "φ", "phi"},
		{"&chi;", "&#967;", "χ", "chi"},
		{"&psi;", "&#968;", "ψ", "psi"},
		{"&omega;", "&#969;", "ω", "omega"},
		{"&alefsym;", "&#8501;", "ℵ", "alef symbol"},
		{"&piv;", "&#982;", "ϖ", "pi symbol"},
		{"&real;", "&#8476;", "ℜ", "real part symbol"},
		{"&thetasym;", "&#977;", "ϑ", "theta symbol"},
		{"&upsih;", "&#978;", "ϒ", "upsilon - hook symbol"},
		{"&weierp;", "&#8472;", "℘", "Weierstrass p"},
		{"&image;", "&#8465;", "ℑ", "imaginary part"},

		{"&larr;", "&#8592;", "←", "leftwards arrow"},
		{"&uarr;", "&#8593;", "↑", "upwards arrow"},
		{"&rarr;", "&#8594;", "→", "rightwards arrow"},
		{"&darr;", "&#8595;", "↓", "downwards arrow"},
		{"&harr;", "&#8596;", "↔", "left right arrow"},
		{"&crarr;", "&#8629;", "↵", "carriage return"},
		{"&lArr;", "&#8656;", "⇐", "leftwards double arrow"},
		{"&uArr;", "&#8657;", "⇑", "upwards double arrow"},
		{"&rArr;", "&#8658;", "⇒", "rightwards double arrow"},
		{"&dArr;", "&#8659;", "⇓", "downwards double arrow"},
		{"&hArr;", "&#8660;", "⇔", "left right double arrow"},
		{"&there4;", "&#8756;", "∴", "therefore"},
		{"&sub;", "&#8834;", "⊂", "subset of"},
		{"&sup;", "&#8835;", "⊃", "superset of"},
		{"&nsub;", "&#8836;", "⊄", "not a subset of"},
		{"&sube;", "&#8838;", "⊆", "subset of or equal to"},
		{"&supe;", "&#8839;", "⊇", "superset of or equal to"},
		{"&oplus;", "&#8853;", "⊕", "circled plus"},
		{"&otimes;", "&#8855;", "⊗", "circled times"},
		{"&perp;", "&#8869;", "⊥", "perpendicular"},
		{"&sdot;", "&#8901;", "⋅", "dot operator"},
		{"&lceil;", "&#8968;", "⌈", "left ceiling"},
		{"&rceil;", "&#8969;", "⌉", "right ceiling"},
		{"&lfloor;", "&#8970;", "⌊", "left floor"},
		{"&rfloor;", "&#8971;", "⌋", "right floor"},
		{"&lang;", "&#9001;", "〈", "left-pointing angle bracket"},
		{"&rang;", "&#9002;", "〉", "right-pointing angle bracket"},
		{"&loz;", "&#9674;", "◊", "lozenge"},
		{"&spades;", "&#9824;", "♠", "black spade suit"},
		{"&clubs;", "&#9827;", "♣", "black club suit"},
		{"&hearts;", "&#9829;", "♥", "black heart suit"},
		{"&diams;", "&#9830;", "♦", "black diamond suit"},

		{"&ensp;", "&#8194;", "\u2002", "en space"},
		{"&emsp;", "&#8195;", "\u2003", "em space"},
		{"&thinsp;", "&#8201;", "\u2009", "thin space"},
		{"&zwnj;", "&#8204;", "\u200C", "zero width non-joiner"},
		{"&zwj;", "&#8205;", "\u200D", "zero width joiner"},
		{"&lrm;", "&#8206;", "\u200E", "left-to-right mark"},
		{"&rlm;", "&#8207;", "\u200F", "right-to-left mark"},
		{"&shy;", "&#173;", "\u00AD", "soft hyphen"}
		};
        /// <summary>
        /// Hosts the page loaded by the constructor. Both html accessors work only through its
        /// Document, so they depend on that page having loaded and on it defining the scripts and
        /// the element they use.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
	public System.Windows.Forms.TreeNode SelectedNode = null;

        /// <summary>
        /// Not symmetric: the setter passes its string to the page unchanged, while the getter
        /// decodes references. Writing "&amp;copy; 2" and reading it back yields "© 2" once the
        /// page returns the text as given.
        /// </summary>
        public String html
        {
            get
            {
                // Reads whatever document the browser holds at the moment of the call. The page
                // started by the constructor must have finished loading before this runs.
                HtmlDocument htmlDoc = webBrowser1.Document;

                // The page's submitForm function supplies the markup. If it returns null, the cast
                // lets null through and the call to Trim then throws; a non-string result fails at
                // the cast.
                string htmlStr = (string)htmlDoc.InvokeScript("submitForm") ;

                // Trim runs first, so leading and trailing whitespace goes, including a final
                // newline.
                htmlStr = htmlStr.Trim();
                // Only "\n" is removed, so Windows line ends leave a bare carriage return behind:
                // "<p>a</p>\r\n<p>b</p>" becomes "<p>a</p>\r<p>b</p>".
                htmlStr = htmlStr.Replace("\n","");

                // Rows run in table order, and each row decodes its named form before its decimal
                // form, e.g. "5&nbsp;&#8364;" becomes "5 €". Matching is ordinal and
                // case-sensitive, so "&Alpha;" and "&alpha;" need separate rows.
                for (int x = 0; x < charmap.GetLength(0); x++)
                {
                    // The test is on the decoded character, so both columns of those rows stay
                    // encoded. "&#60;" remains "&#60;" just as "&lt;" does.
                    if (charmap[x, 2] == "<" || charmap[x, 2] == ">" || charmap[x, 2] == "\"") continue;

                    // Because "&amp;" itself is never decoded, an escaped reference survives. In
                    // "&amp;copy;" the "&" before "copy;" belongs to "&amp;", so "&copy;" is not
                    // found and the text stays as written.
                    htmlStr = htmlStr.Replace(charmap[x, 0], charmap[x, 2]);

                    // &#160; refers to &nbsp; on HTML 4
                    htmlStr = htmlStr.Replace(charmap[x, 1], charmap[x, 2]);
                }

                // The caller gets one line of markup in which every listed reference, apart from
                // the skipped rows, has become its character. Hex references and unlisted names
                // remain as the page produced them.
                return htmlStr;
            }
            // Order matters here: the value must be stored on the element before setupForm runs,
            // so the script can pick it up.
            set
            {

                HtmlDocument htmlDoc = webBrowser1.Document;
                // GetElementById returns null when the page has no element with the id "content",
                // and SetAttribute on the next line then throws.
                HtmlElement element = htmlDoc.GetElementById("content");

                // The string goes in raw, with no encoding of references or markup characters.
                element.SetAttribute("value", value);
                // Lets the page take up the new value from the content element. Calling it before
                // SetAttribute would hand the script the old value.
                htmlDoc.InvokeScript("setupForm");
            }
        }

        /// <summary>
        /// The form is meant to be built once and reused. Hiding instead of closing keeps this same
        /// browser and page for every later showing.
        /// </summary>
        public TinyMCEditor()
        {
            // Must come before Navigate, because webBrowser1 is created inside
            // InitializeComponent.
            InitializeComponent();

            // Navigation finishes after the constructor returns, so html cannot be used straight
            // after construction. The page is found by joining the startup folder and the file
            // name with a backslash.
            webBrowser1.Navigate(Application.StartupPath + @"\index.html");
        }

        private void TinyMCEditor_Load(object sender, EventArgs e)
        {
            ResizeEnd += new EventHandler(onResizeMe);
        }

        /// <summary>
        /// Only hides the form. The OK or Cancel outcome comes from the DialogResult that the
        /// designer sets on each button, not from these handlers.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Same as OK: the form is hidden, and the button's DialogResult tells the caller the edit
        /// was cancelled. Whatever was typed stays in the page until the setter writes new content.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void onResizeMe(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Closing from the title bar is turned into hiding. The form is not disposed, and its page
        /// and the text typed into it survive for the next time it is shown.
        /// </summary>
        private void TinyMCEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            // Cancelling the close is what keeps the instance usable. Without it the form would be
            // closed, and html could no longer reach the browser's document.
            e.Cancel = true;
        }
    }
}
