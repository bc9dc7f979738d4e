/*
 * Maps product name strings to pictures and to connection-diagram file names for CPUs, cartridges
 * and expansion modules. Two static dictionaries back the CPU lookups, and both are filled once
 * when the class's static fields are initialized. One maps a detailed CPU name to a Bitmap. The
 * other maps that name to a shared diagram name, which is then turned into a PNG file name.
 * Cartridge and module pictures come from switch statements instead. Every lookup matches the
 * whole string exactly and case-sensitively; an unknown CPU or module name yields null, while an
 * unknown cartridge yields the empty-slot picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WINDLDR
{
    /// <summary>
    /// Every member is static and no instance state exists, so the class is used only through its
    /// static methods.
    /// </summary>
    public class ExpansionModuleResources
    {
        /// <summary>
        /// Maps a detailed CPU name to its picture. Each Bitmap is read from the resources once,
        /// during static initialization, and the same object is handed out on every lookup, so a
        /// caller that disposes of it or draws on it changes what later callers get. Keys must be
        /// unique: a repeated key makes the initializer's Add throw, and the class then fails with
        /// TypeInitializationException on every use. Keys are the exact strings callers pass. Some
        /// differ from their resource names, such as the slash in "HG5G/4G/3G-V" and the space in
        /// "FT2A Touch", so a key cannot simply be derived from a resource name.
        /// </summary>
        private static Dictionary<string, Bitmap> dicDetailedCPUImage = new Dictionary<string, Bitmap>
        {
            { "FC6A-C16K1CE", global::WINDLDR.Properties.Resources.FC6A_C16K1CE },
            { "FC6A-C16K4CE", global::WINDLDR.Properties.Resources.FC6A_C16K4CE },    
            { "FC6A-C16P1CE", global::WINDLDR.Properties.Resources.FC6A_C16P1CE },     
            { "FC6A-C16P4CE", global::WINDLDR.Properties.Resources.FC6A_C16P4CE },    
            { "FC6A-C16R1AE", global::WINDLDR.Properties.Resources.FC6A_C16R1AE },    
            { "FC6A-C16R4AE", global::WINDLDR.Properties.Resources.FC6A_C16R4AE },    
            { "FC6A-C16R1CE", global::WINDLDR.Properties.Resources.FC6A_C16R1CE },    
            { "FC6A-C16R4CE", global::WINDLDR.Properties.Resources.FC6A_C16R4CE },  
            { "FC6A-C16K1DE", global::WINDLDR.Properties.Resources.FC6A_C16K1DE },    
            { "FC6A-C16K4DE", global::WINDLDR.Properties.Resources.FC6A_C16K4DE },    
            { "FC6A-C16P1DE", global::WINDLDR.Properties.Resources.FC6A_C16P1DE },   
            { "FC6A-C16P4DE", global::WINDLDR.Properties.Resources.FC6A_C16P4DE },   
            { "FC6A-C16R1DE", global::WINDLDR.Properties.Resources.FC6A_C16R1DE },   
            { "FC6A-C16R4DE", global::WINDLDR.Properties.Resources.FC6A_C16R4DE },   
            { "FC6A-C24K1CE", global::WINDLDR.Properties.Resources.FC6A_C24K1CE },    
            { "FC6A-C24K4CE", global::WINDLDR.Properties.Resources.FC6A_C24K4CE },     
            { "FC6A-C24P1CE", global::WINDLDR.Properties.Resources.FC6A_C24P1CE },     
            { "FC6A-C24P4CE", global::WINDLDR.Properties.Resources.FC6A_C24P4CE },    
            { "FC6A-C24R1AE", global::WINDLDR.Properties.Resources.FC6A_C24R1AE },    
            { "FC6A-C24R4AE", global::WINDLDR.Properties.Resources.FC6A_C24R4AE },    
            { "FC6A-C24R1CE", global::WINDLDR.Properties.Resources.FC6A_C24R1CE },    
            { "FC6A-C24R4CE", global::WINDLDR.Properties.Resources.FC6A_C24R4CE },        
            { "FC6A-C40K1CE", global::WINDLDR.Properties.Resources.FC6A_C40K1CE },    
            { "FC6A-C40K4CE", global::WINDLDR.Properties.Resources.FC6A_C40K4CE },    
            { "FC6A-C40K1DE", global::WINDLDR.Properties.Resources.FC6A_C40K1DE },    
            { "FC6A-C40K4DE", global::WINDLDR.Properties.Resources.FC6A_C40K4DE },     
            { "FC6A-C40P1CE", global::WINDLDR.Properties.Resources.FC6A_C40P1CE },    
            { "FC6A-C40P4CE", global::WINDLDR.Properties.Resources.FC6A_C40P4CE },     
            { "FC6A-C40P1DE", global::WINDLDR.Properties.Resources.FC6A_C40P1DE },    
            { "FC6A-C40P4DE", global::WINDLDR.Properties.Resources.FC6A_C40P4DE },     
            { "FC6A-C40R1AE", global::WINDLDR.Properties.Resources.FC6A_C40R1AE },    
            { "FC6A-C40R4AE", global::WINDLDR.Properties.Resources.FC6A_C40R4AE },     
            { "FC6A-C40R1CE", global::WINDLDR.Properties.Resources.FC6A_C40R1CE },    
            { "FC6A-C40R4CE", global::WINDLDR.Properties.Resources.FC6A_C40R4CE },    
            { "FC6A-C40R1DE", global::WINDLDR.Properties.Resources.FC6A_C40R1DE },    
            { "FC6A-C40R4DE", global::WINDLDR.Properties.Resources.FC6A_C40R4DE },    
            { "FC6B-C16K1C", global::WINDLDR.Properties.Resources.FC6B_C16K1C },    
            { "FC6B-C16K4C", global::WINDLDR.Properties.Resources.FC6B_C16K4C },     
            { "FC6B-C16P1C", global::WINDLDR.Properties.Resources.FC6B_C16P1C },     
            { "FC6B-C16P4C", global::WINDLDR.Properties.Resources.FC6B_C16P4C },     
            { "FC6B-C16R1A", global::WINDLDR.Properties.Resources.FC6B_C16R1A },      
            { "FC6B-C16R4A", global::WINDLDR.Properties.Resources.FC6B_C16R4A },    
            { "FC6B-C16R1C", global::WINDLDR.Properties.Resources.FC6B_C16R1C },    
            { "FC6B-C16R4C", global::WINDLDR.Properties.Resources.FC6B_C16R4C },    
            { "FC6B-C24K1C", global::WINDLDR.Properties.Resources.FC6B_C24K1C },    
            { "FC6B-C24K4C", global::WINDLDR.Properties.Resources.FC6B_C24K4C },    
            { "FC6B-C24P1C", global::WINDLDR.Properties.Resources.FC6B_C24P1C },    
            { "FC6B-C24P4C", global::WINDLDR.Properties.Resources.FC6B_C24P4C },    
            { "FC6B-C24R1A", global::WINDLDR.Properties.Resources.FC6B_C24R1A },    
            { "FC6B-C24R4A", global::WINDLDR.Properties.Resources.FC6B_C24R4A },    
            { "FC6B-C24R1C", global::WINDLDR.Properties.Resources.FC6B_C24R1C },     
            { "FC6B-C24R4C", global::WINDLDR.Properties.Resources.FC6B_C24R4C },     
            { "FC6B-C40K1C", global::WINDLDR.Properties.Resources.FC6B_C40K1C },     
            { "FC6B-C40K4C", global::WINDLDR.Properties.Resources.FC6B_C40K4C },     
            { "FC6B-C40P1C", global::WINDLDR.Properties.Resources.FC6B_C40P1C },     
            { "FC6B-C40P4C", global::WINDLDR.Properties.Resources.FC6B_C40P4C },     
            { "FC6B-C40R1A", global::WINDLDR.Properties.Resources.FC6B_C40R1A },    
            { "FC6B-C40R4A", global::WINDLDR.Properties.Resources.FC6B_C40R4A },     
            { "FC6B-C40R1C", global::WINDLDR.Properties.Resources.FC6B_C40R1C },    
            { "FC6B-C40R4C", global::WINDLDR.Properties.Resources.FC6B_C40R4C },    


			{ "FC6A-C40K1CEJ", global::WINDLDR.Properties.Resources.FC6A_C40K1CEJ },    
            { "FC6A-C40K4CEJ", global::WINDLDR.Properties.Resources.FC6A_C40K4CEJ },    
            { "FC6A-C40K1DEJ", global::WINDLDR.Properties.Resources.FC6A_C40K1DEJ },    
            { "FC6A-C40K4DEJ", global::WINDLDR.Properties.Resources.FC6A_C40K4DEJ },     
            { "FC6A-C40P1CEJ", global::WINDLDR.Properties.Resources.FC6A_C40P1CEJ },    
            { "FC6A-C40P4CEJ", global::WINDLDR.Properties.Resources.FC6A_C40P4CEJ },     
            { "FC6A-C40P1DEJ", global::WINDLDR.Properties.Resources.FC6A_C40P1DEJ },    
            { "FC6A-C40P4DEJ", global::WINDLDR.Properties.Resources.FC6A_C40P4DEJ },     
            { "FC6A-C40R1AEJ", global::WINDLDR.Properties.Resources.FC6A_C40R1AEJ },    
            { "FC6A-C40R4AEJ", global::WINDLDR.Properties.Resources.FC6A_C40R4AEJ },     
            { "FC6A-C40R1CEJ", global::WINDLDR.Properties.Resources.FC6A_C40R1CEJ },    
            { "FC6A-C40R4CEJ", global::WINDLDR.Properties.Resources.FC6A_C40R4CEJ },    
            { "FC6A-C40R1DEJ", global::WINDLDR.Properties.Resources.FC6A_C40R1DEJ },    
            { "FC6A-C40R4DEJ", global::WINDLDR.Properties.Resources.FC6A_C40R4DEJ },   
			
			
			{ "FC6A-D16R1CEE", global::WINDLDR.Properties.Resources.FC6A_D16R1CEE },
            { "FC6A-D16R4CEE", global::WINDLDR.Properties.Resources.FC6A_D16R4CEE }, 
            { "FC6A-D16P1CEE", global::WINDLDR.Properties.Resources.FC6A_D16P1CEE }, 
            { "FC6A-D16P4CEE", global::WINDLDR.Properties.Resources.FC6A_D16P4CEE }, 
            { "FC6A-D16K1CEE", global::WINDLDR.Properties.Resources.FC6A_D16K1CEE },
            { "FC6A-D16K4CEE", global::WINDLDR.Properties.Resources.FC6A_D16K4CEE }, 
            { "FC6A-D32P3CEE", global::WINDLDR.Properties.Resources.FC6A_D32P3CEE }, 
            { "FC6A-D32P4CEE", global::WINDLDR.Properties.Resources.FC6A_D32P4CEE }, 
            { "FC6A-D32K3CEE", global::WINDLDR.Properties.Resources.FC6A_D32K3CEE }, 
            { "FC6A-D32K4CEE", global::WINDLDR.Properties.Resources.FC6A_D32K4CEE }, 
            
			
			{ "FC6B-D16R1C", global::WINDLDR.Properties.Resources.FC6B_D16R1C },
            { "FC6B-D16R4C", global::WINDLDR.Properties.Resources.FC6B_D16R4C }, 
            { "FC6B-D16P1C", global::WINDLDR.Properties.Resources.FC6B_D16P1C }, 
            { "FC6B-D16P4C", global::WINDLDR.Properties.Resources.FC6B_D16P4C }, 
            { "FC6B-D16K1C", global::WINDLDR.Properties.Resources.FC6B_D16K1C },
            { "FC6B-D16K4C", global::WINDLDR.Properties.Resources.FC6B_D16K4C }, 
            { "FC6B-D32P3C", global::WINDLDR.Properties.Resources.FC6B_D32P3C }, 
            { "FC6B-D32P4C", global::WINDLDR.Properties.Resources.FC6B_D32P4C }, 
            { "FC6B-D32K3C", global::WINDLDR.Properties.Resources.FC6B_D32K3C }, 
            { "FC6B-D32K4C", global::WINDLDR.Properties.Resources.FC6B_D32K4C },
            
            
            { "HG5G/4G/3G-V", global::WINDLDR.Properties.Resources.HG5_4_3G_V }, 
            { "HG2G-V", global::WINDLDR.Properties.Resources.HG2G_V}, 
            
            { "FT2A Touch", global::WINDLDR.Properties.Resources.FT2ATouch }, 
            { "FT1J", global::WINDLDR.Properties.Resources.FT1J },    
            
        };

        /// <summary>
        /// Maps a detailed CPU name to the name of its connection diagram. Names that differ only
        /// in the digit after K, P or R share one diagram, and the value is the key with that digit
        /// replaced by X. For example, "FC6A-C16K1CE" and "FC6A-C16K4CE" both give "FC6A-C16KXCE",
        /// and "FC6A-D32P3CEE" and "FC6A-D32P4CEE" both give "FC6A-D32PXCEE". The HG, FT2A Touch
        /// and FT1J names have pictures in the table above but no entry here, so they get a picture
        /// and no diagram name. As with the picture table, a duplicate key stops the class from
        /// initializing.
        /// </summary>
        private static Dictionary<string, String> dicConnectionDiagram = new Dictionary<string, string>
        {
            { "FC6A-C16K1CE", "FC6A-C16KXCE" },
            { "FC6A-C16K4CE", "FC6A-C16KXCE" }, 
            { "FC6A-C16K1DE", "FC6A-C16KXDE" },
            { "FC6A-C16K4DE", "FC6A-C16KXDE" }, 
            { "FC6A-C16P1CE", "FC6A-C16PXCE" },
            { "FC6A-C16P4CE", "FC6A-C16PXCE" }, 
            { "FC6A-C16P1DE", "FC6A-C16PXDE" },
            { "FC6A-C16P4DE", "FC6A-C16PXDE" }, 
            { "FC6A-C16R1AE", "FC6A-C16RXAE" }, 
            { "FC6A-C16R4AE", "FC6A-C16RXAE" }, 
            { "FC6A-C16R1CE", "FC6A-C16RXCE" }, 
            { "FC6A-C16R4CE", "FC6A-C16RXCE" }, 
            { "FC6A-C16R1DE", "FC6A-C16RXDE" }, 
            { "FC6A-C16R4DE", "FC6A-C16RXDE" }, 
            { "FC6A-C24K1CE", "FC6A-C24KXCE" }, 
            { "FC6A-C24K4CE", "FC6A-C24KXCE" }, 
            { "FC6A-C24P1CE", "FC6A-C24PXCE" }, 
            { "FC6A-C24P4CE", "FC6A-C24PXCE" }, 
            { "FC6A-C24R1AE", "FC6A-C24RXAE" }, 
            { "FC6A-C24R4AE", "FC6A-C24RXAE" }, 
            { "FC6A-C24R1CE", "FC6A-C24RXCE" }, 
            { "FC6A-C24R4CE", "FC6A-C24RXCE" }, 
            { "FC6A-C40K1CE", "FC6A-C40KXCE" }, 
            { "FC6A-C40K4CE", "FC6A-C40KXCE" }, 
            { "FC6A-C40K1DE", "FC6A-C40KXDE" }, 
            { "FC6A-C40K4DE", "FC6A-C40KXDE" }, 
            { "FC6A-C40P1CE", "FC6A-C40PXCE" }, 
            { "FC6A-C40P4CE", "FC6A-C40PXCE" }, 
            { "FC6A-C40P1DE", "FC6A-C40PXDE" }, 
            { "FC6A-C40P4DE", "FC6A-C40PXDE" }, 
            { "FC6A-C40R1AE", "FC6A-C40RXAE" }, 
            { "FC6A-C40R4AE", "FC6A-C40RXAE" }, 
            { "FC6A-C40R1CE", "FC6A-C40RXCE" }, 
            { "FC6A-C40R4CE", "FC6A-C40RXCE" }, 
            { "FC6A-C40R1DE", "FC6A-C40RXDE" }, 
            { "FC6A-C40R4DE", "FC6A-C40RXDE" }, 

			{ "FC6A-C40K1CEJ", "FC6A-C40KXCEJ" }, 
            { "FC6A-C40K4CEJ", "FC6A-C40KXCEJ" }, 
            { "FC6A-C40K1DEJ", "FC6A-C40KXDEJ" }, 
            { "FC6A-C40K4DEJ", "FC6A-C40KXDEJ" }, 
            { "FC6A-C40P1CEJ", "FC6A-C40PXCEJ" }, 
            { "FC6A-C40P4CEJ", "FC6A-C40PXCEJ" }, 
            { "FC6A-C40P1DEJ", "FC6A-C40PXDEJ" }, 
            { "FC6A-C40P4DEJ", "FC6A-C40PXDEJ" }, 
            { "FC6A-C40R1AEJ", "FC6A-C40RXAEJ" }, 
            { "FC6A-C40R4AEJ", "FC6A-C40RXAEJ" }, 
            { "FC6A-C40R1CEJ", "FC6A-C40RXCEJ" }, 
            { "FC6A-C40R4CEJ", "FC6A-C40RXCEJ" }, 
            { "FC6A-C40R1DEJ", "FC6A-C40RXDEJ" }, 
            { "FC6A-C40R4DEJ", "FC6A-C40RXDEJ" }, 

            { "FC6B-C16K1C", "FC6B-C16KXC" }, 
            { "FC6B-C16K4C", "FC6B-C16KXC" }, 
            { "FC6B-C16P1C", "FC6B-C16PXC" }, 
            { "FC6B-C16P4C", "FC6B-C16PXC" }, 
            { "FC6B-C16R1A", "FC6B-C16RXA" }, 
            { "FC6B-C16R4A", "FC6B-C16RXA" }, 
            { "FC6B-C16R1C", "FC6B-C16RXC" }, 
            { "FC6B-C16R4C", "FC6B-C16RXC" }, 
            { "FC6B-C24K1C", "FC6B-C24KXC" }, 
            { "FC6B-C24K4C", "FC6B-C24KXC" }, 
            { "FC6B-C24P1C", "FC6B-C24PXC" }, 
            { "FC6B-C24P4C", "FC6B-C24PXC" }, 
            { "FC6B-C24R1A", "FC6B-C24RXA" }, 
            { "FC6B-C24R4A", "FC6B-C24RXA" }, 
            { "FC6B-C24R1C", "FC6B-C24RXC" }, 
            { "FC6B-C24R4C", "FC6B-C24RXC" }, 
            { "FC6B-C40K1C", "FC6B-C40KXC" }, 
            { "FC6B-C40K4C", "FC6B-C40KXC" }, 
            { "FC6B-C40P1C", "FC6B-C40PXC" }, 
            { "FC6B-C40P4C", "FC6B-C40PXC" }, 
            { "FC6B-C40R1A", "FC6B-C40RXA" }, 
            { "FC6B-C40R4A", "FC6B-C40RXA" }, 
            { "FC6B-C40R1C", "FC6B-C40RXC" }, 
            { "FC6B-C40R4C", "FC6B-C40RXC" },

			{ "FC6A-D16R1CEE", "FC6A-D16RXCEE" }, 
            { "FC6A-D16R4CEE", "FC6A-D16RXCEE" }, 
            { "FC6A-D16P1CEE", "FC6A-D16PXCEE" }, 
            { "FC6A-D16P4CEE", "FC6A-D16PXCEE" }, 
            { "FC6A-D16K1CEE", "FC6A-D16KXCEE" }, 
            { "FC6A-D16K4CEE", "FC6A-D16KXCEE" }, 
            { "FC6A-D32P3CEE", "FC6A-D32PXCEE" }, 
            { "FC6A-D32P4CEE", "FC6A-D32PXCEE" }, 
            { "FC6A-D32K3CEE", "FC6A-D32KXCEE" }, 
            { "FC6A-D32K4CEE", "FC6A-D32KXCEE" }, 
         
            { "FC6B-D16R1C", "FC6B-D16RXC" }, 
            { "FC6B-D16R4C", "FC6B-D16RXC" }, 
            { "FC6B-D16P1C", "FC6B-D16PXC" }, 
            { "FC6B-D16P4C", "FC6B-D16PXC" }, 
            { "FC6B-D16K1C", "FC6B-D16KXC" }, 
            { "FC6B-D16K4C", "FC6B-D16KXC" }, 
            { "FC6B-D32P3C", "FC6B-D32PXC" }, 
            { "FC6B-D32P4C", "FC6B-D32PXC" }, 
            { "FC6B-D32K3C", "FC6B-D32KXC" }, 
            { "FC6B-D32K4C", "FC6B-D32KXC"}, 
        };


        /// <summary>
        /// Returns the Bitmap stored for the exact CPU name, or null when the table lacks that key.
        /// For example, "FC6A-C16K1CE" gives its picture, while "fc6a-c16k1ce" or "FC6A" gives null
        /// because the default string comparer is ordinal and case-sensitive. A null argument makes
        /// ContainsKey throw ArgumentNullException rather than return null.
        /// </summary>
        public static Image GetDetailedCPUImageToDisplay(string detailedCPUName)
        {
            // Null stays the result for any name not in the table, so callers must handle a null
            // Image.
            Image temp = null;
            // Checking first avoids the KeyNotFoundException that the indexer throws for a missing
            // key.
            if (dicDetailedCPUImage.ContainsKey(detailedCPUName))
            {
                // The stored object itself is returned, and it is the same instance on every call
                // with this name.
                temp = dicDetailedCPUImage[detailedCPUName];
            }
            return temp;
        }

        /// <summary>
        /// Builds the diagram file name for a detailed CPU name by putting "CPU_" in front of the
        /// shared diagram name and ".png" after it. For example, "FC6B-D32K4C" gives "FC6B-D32KXC",
        /// which becomes "CPU_FC6B-D32KXC.png". Only the name is built; nothing here checks that
        /// such a file exists. Names missing from the table return null, including those that do
        /// have a picture, and a null argument throws ArgumentNullException from ContainsKey.
        /// </summary>
        public static string GetConnectionDiagramFileNameFromDetailedCPUName(string moduleType)
        {
            // Stays null for names that have no diagram entry.
            string temp = null;
            if (dicConnectionDiagram.ContainsKey(moduleType))
            {
                // Both members of a pair that share a diagram produce the same file name, so for
                // instance "FC6A-C40R1DEJ" and "FC6A-C40R4DEJ" both give "CPU_FC6A-C40RXDEJ.png".
                temp = "CPU_" + dicConnectionDiagram[moduleType] + ".png";
            }
            return temp;
        }

        /// <summary>
        /// Returns the picture for a cartridge name and falls back to the empty-slot picture when
        /// no case matches. Unlike the CPU and module lookups, no path through this switch leaves
        /// temp at its initial null. An empty string, a null argument (a C# switch on a null string
        /// goes to default), or a misspelt or differently cased name all give EmptySlot.
        /// </summary>
        public static Image GetCartridgeImageToDisplay(string carttridgeType)
        {
            // Every branch of the switch, default included, overwrites this value.
            Image temp = null;
            // String cases compare the whole value ordinally, so "FC6A-PC1" matches neither
            // "FC6A-PC10" nor "fc6a-pc1".
            switch (carttridgeType)
            {
                // Each case pairs one exact cartridge name with the resource named by the same
                // text with the hyphen written as an underscore; a new cartridge needs both a case
                // here and a matching resource.
                case "FC6A-PJ2A":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PJ2A;
                    break;
                case "FC6A-PJ2CP":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PJ2CP;
                    break;
                case "FC6A-PK2AV":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PK2AV;
                    break;
                case "FC6A-PK2AW":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PK2AW;
                    break;
                // The PC1, PC3 and PC4 names are separate cases with separate resources and do not
                // share a picture the way CPU pairs share a diagram.
                case "FC6A-PC1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PC1;
                    break;
                case "FC6A-PC3":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PC3;
                    break;
                case "FC6A-PC4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PC4;
                    break;
                case "FC6A-PN4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PN4;
                    break;
                case "FC6A-PMS4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PMS4;
                    break;
                case "FC6A-PMK4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PMK4;
                    break;
                case "FC6A-PTS4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PTS4;
                    break;
                case "FC6A-PTK4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PTK4;
                    break;
                // Any other value, null included, gets the empty-slot picture, so an unmatched
                // name and an empty slot look the same.
                default:
                    temp = global::WINDLDR.Properties.Resources.EmptySlot;
                    break;
            }
            // Always one of the resource images chosen above, never the initial null.
            return temp;
        }

        /// <summary>
        /// Returns the picture for an expansion module name, or null when no case matches. There is
        /// no default branch, so empty, null, unknown or differently cased names all fall through
        /// with temp still null. Callers must handle that, whereas GetCartridgeImageToDisplay
        /// substitutes a placeholder instead.
        /// </summary>
        public static Image GetModuleImageToDisplay(string moduleType)
        {
            // This null is the result whenever the switch finds no match.
            Image temp = null;

            switch (moduleType)
            {
                // Each case maps one exact module name to the resource named by the same text with
                // the hyphen as an underscore. A repeated case label is a compile error, so each
                // name appears only once and the order of cases does not affect the result.
                case "FC6A-N08B1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_N08B1;
                    break;
                case "FC6A-N16B1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_N16B1;
                    break;
                case "FC6A-N16B3":
                    temp = global::WINDLDR.Properties.Resources.FC6A_N16B3;
                    break;
                case "FC6A-N32B3":
                    temp = global::WINDLDR.Properties.Resources.FC6A_N32B3;
                    break;
                case "FC6A-R081":
                    temp = global::WINDLDR.Properties.Resources.FC6A_R081;
                    break;
                case "FC6A-R161":
                    temp = global::WINDLDR.Properties.Resources.FC6A_R161;
                    break;
                case "FC6A-T08P1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T08P1;
                    break;
                case "FC6A-T16P1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T16P1;
                    break;
                case "FC6A-T16P3":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T16P3;
                    break;
                case "FC6A-T32P3":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T32P3;
                    break;
                case "FC6A-M08BR1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_M08BR1;
                    break;
                case "FC6A-M24BR1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_M24BR1;
                    break;
                case "FC6A-T08K1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T08K1;
                    break;
                case "FC6A-T16K1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T16K1;
                    break;
                case "FC6A-T16K3":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T16K3;
                    break;
                case "FC6A-T32K3":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T32K3;
                    break;
                // The names in this run share no pattern of any kind, so a new module has to be
                // added as its own case with its own resource.
                case "FC6A-N08A11":
                    temp = global::WINDLDR.Properties.Resources.FC6A_N08A11;
                    break;
                case "FC6A-J2C1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J2C1;
                    break;
                case "FC6A-J4A1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J4A1;
                    break;
                case "FC6A-J8A1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J8A1;
                    break;
                case "FC6A-K4A1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_K4A1;
                    break;
                case "FC6A-L06A1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_L06A1;
                    break;
                case "FC6A-L03CN1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_L03CN1;
                    break;
                case "FC6A-J4CN1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J4CN1;
                    break;
                case "FC6A-J8CU1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J8CU1;
                    break;
                case "FC6A-J4CH1Y":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J4CH1Y;
                    break;
                case "FC6A-K2A1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_K2A1;
                    break;
                case "FC6A-F2MR1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_F2MR1;
                    break;
                case "FC6A-F2M1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_F2M1;
                    break;
                case "FC6A-EXM2":
                    temp = global::WINDLDR.Properties.Resources.FC6A_EXM2;
                    break;
                // FC6A-PH1 and FC6A-HPH1 are distinct strings and distinct cases, so neither
                // matches the other.
                case "FC6A-PH1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_PH1;
                    break;
                case "FC6A-EXM1M":
                    temp = global::WINDLDR.Properties.Resources.FC6A_EXM1M;
                    break;
                case "FC6A-EXM1S":
                    temp = global::WINDLDR.Properties.Resources.FC6A_EXM1S;
                    break;
                case "FC6A-HPH1":
                    temp = global::WINDLDR.Properties.Resources.FC6A_HPH1;
                    break;
                case "FC6A-SIF52":
                    temp = global::WINDLDR.Properties.Resources.FC6A_SIF52;
                    break;
                // Many names from here on end in 4 where an earlier name ends in 1, for example
                // N08B1 and N08B4 or R081 and R084. Each still has its own resource rather than
                // reusing the earlier picture.
                case "FC6A-N08B4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_N08B4;
                    break;
                case "FC6A-N16B4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_N16B4;
                    break;
                case "FC6A-N08A14":
                    temp = global::WINDLDR.Properties.Resources.FC6A_N08A14;
                    break;
                case "FC6A-R084":
                    temp = global::WINDLDR.Properties.Resources.FC6A_R084;
                    break;
                case "FC6A-R164":
                    temp = global::WINDLDR.Properties.Resources.FC6A_R164;
                    break;
                case "FC6A-T08P4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T08P4;
                    break;
                case "FC6A-T16P4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T16P4;
                    break;
                case "FC6A-T08K4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T08K4;
                    break;
                case "FC6A-T16K4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_T16K4;
                    break;
                case "FC6A-M08BR4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_M08BR4;
                    break;
                case "FC6A-M24BR4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_M24BR4;
                    break;
                case "FC6A-J2C4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J2C4;
                    break;
                case "FC6A-J4A4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J4A4;
                    break;
                case "FC6A-J8A4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J8A4;
                    break;
                case "FC6A-K4A4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_K4A4;
                    break;
                case "FC6A-L06A4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_L06A4;
                    break;
                case "FC6A-L03CN4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_L03CN4;
                    break;
                case "FC6A-J4CN4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J4CN4;
                    break;
                case "FC6A-J8CU4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J8CU4;
                    break;
                case "FC6A-K2A4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_K2A4;
                    break;
                case "FC6A-J4CH4Y":
                    temp = global::WINDLDR.Properties.Resources.FC6A_J4CH4Y;
                    break;
                case "FC6A-F2MR4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_F2MR4;
                    break;
                case "FC6A-F2M4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_F2M4;
                    break;
                // FC6A-EXM24 differs from FC6A-EXM2 by an appended 4 rather than a changed digit,
                // and it still maps to its own resource.
                case "FC6A-EXM24":
                    temp = global::WINDLDR.Properties.Resources.FC6A_EXM24;
                    break;
                case "FC6A-EXM1S4":
                    temp = global::WINDLDR.Properties.Resources.FC6A_EXM1S4;
                    break;
                case "FC6A-SIF524":
                    temp = global::WINDLDR.Properties.Resources.FC6A_SIF524;
                    break;
                // FC6A-SAK64 has no counterpart ending in 1 in this switch.
                case "FC6A-SAK64":
                    temp = global::WINDLDR.Properties.Resources.FC6A_SAK64;
                    break;
            }
            // Null here means that no case matched the argument.
            return temp;
        }
    }
}
