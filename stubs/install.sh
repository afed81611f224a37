#!/bin/sh
# STAND-IN for GloPlugInstaller.msi: registers the built gloplugwmp.dll (the Media Player plug-in
# stand-in) where GloPlug's setup looks for it, HKCU\Software\gloplugwmp "Path". Mono keeps the
# registry in files under $HOME/.mono/registry; csharp comes with mono-devel.
# Usage: stubs/install.sh   (after the build)
set -e
dir=$(cd "$(dirname "$0")/../src/bin/Debug/net48" && pwd)
csharp -e "Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\\gloplugwmp\").SetValue(\"Path\", @\"$dir\\gloplugwmp.dll\");"
echo "gloplugwmp.dll registered: $dir\\gloplugwmp.dll"
