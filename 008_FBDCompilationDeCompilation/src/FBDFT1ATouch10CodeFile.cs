/*
 * Declares a parameterless factory delegate that returns an FBD code file.
 */
namespace FBDCompilationDeCompilation
{ 
    internal delegate CodeFile.FBDCodeFile delFbdCodeFileProvider();
}
