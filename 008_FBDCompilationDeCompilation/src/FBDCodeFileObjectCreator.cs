/*
 * Chooses and builds the FBD code file object that matches a controller model, through one shared
 * instance. The constructor fills a map from controller type to a provider delegate.
 * GetCodeFileObject stores the diagram and controller in fields and then invokes the mapped
 * provider, which reads those fields to construct the code file. The fields must therefore be set
 * before a provider runs, and each call overwrites what the previous call stored.
 */
using FBCommonInterfaces;
using FBDCompilationDeCompilation.CodeFile;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;

namespace FBDCompilationDeCompilation
{
    public class FBDCodeFileObjectCreator
    {
        private static FBDCodeFileObjectCreator instance = null;
        private ICircuitDiagram circuitDiagram;
        private IPlc currentPlc;
        /// <summary>
        /// Keys are the supported controller types, and each value creates a new code file object
        /// every time it is invoked.
        /// </summary>
        private Dictionary<EnumPLCTypes, delFbdCodeFileProvider> codeFileCreatorCollection =
            new Dictionary<EnumPLCTypes, delFbdCodeFileProvider>();
        private delegate FBDCodeFile delFbdCodeFileProvider();

        private FBDCodeFileObjectCreator()
        {
            BuildObjectCreationCollection();
        }

        /// <summary>
        /// building the collection
        /// </summary>
        private void BuildObjectCreationCollection()
        {
            this.codeFileCreatorCollection.Add(EnumPLCTypes.FT1A_X12, new delFbdCodeFileProvider(GetCodeFileObjectForFT1AController12));
            // X24, X40 and X48 share one provider and so get the same code file class; only X12
            // and TOUCH have providers of their own.
            this.codeFileCreatorCollection.Add(EnumPLCTypes.FT1A_X24, new delFbdCodeFileProvider(GetCodeFileObjectForFT1ControllerOthers));
            this.codeFileCreatorCollection.Add(EnumPLCTypes.FT1A_X40, new delFbdCodeFileProvider(GetCodeFileObjectForFT1ControllerOthers));
            this.codeFileCreatorCollection.Add(EnumPLCTypes.FT1A_X48, new delFbdCodeFileProvider(GetCodeFileObjectForFT1ControllerOthers));
            this.codeFileCreatorCollection.Add(EnumPLCTypes.FT1A_TOUCH, new delFbdCodeFileProvider(GetCodeFileObjectForFT1ATouch));
        }

        /// <summary>
        /// Factory method - returns the code file object for the plc type
        /// </summary>
        public FBDCodeFile GetCodeFileObject(ICircuitDiagram diagram, IPlc plc)
        {
            this.circuitDiagram = diagram;
            this.currentPlc = plc;

            EnumPLCTypes currentPlcType = plc.GetPLCType();
            // Types outside the five registered keys return null, so callers must handle null for
            // unsupported controllers.
            if (codeFileCreatorCollection.ContainsKey(currentPlcType))
                return codeFileCreatorCollection[currentPlcType]();
            else
            {
                return null;
            }
        }

        private FBDCodeFile GetCodeFileObjectForFT1AController12()
        {
            // Reads the diagram and controller stored by the latest GetCodeFileObject call, not
            // values passed in directly.
            return new FBDFT1AController12CodeFile(this.circuitDiagram, this.currentPlc);
        }

        private FBDCodeFile GetCodeFileObjectForFT1ControllerOthers()
        {
            return new FBDFT1AControllerOthersCodeFile(this.circuitDiagram, this.currentPlc);
        }

        private FBDCodeFile GetCodeFileObjectForFT1ATouch()
        {
            return new FBDFT1ATouchCodeFile(this.circuitDiagram, this.currentPlc);
        }

        public static FBDCodeFileObjectCreator Instance
        {
            get
            {
                // The instance is created on first access and reused afterwards, so the provider
                // map is built only once.
                if (null == instance)
                {
                    instance = new FBDCodeFileObjectCreator();
                }

                return instance;
            }
        }
    }
}
