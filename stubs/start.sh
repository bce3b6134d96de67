#!/bin/sh
# Stand-in for the Windows host (not a real one): builds if needed, then starts FileSplitter
# under Mono in a working folder run/ that holds
#   C:                              -> /  so a typed path C:/tmp/x/a.bin means /tmp/x/a.bin
#   http:/www.author-site.example   -> stubs/browser.sh, the browser stand-in
# with MONO_IOMAP=all, so the "\" the program puts between folder and file name is a separator.
# With no display it runs under xvfb-run -a.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
exe="$top/src/bin/Debug/net48/FileSplitter.exe"
dotnet build "$top/src/FileSplitter.csproj" -nologo -v q
mkdir -p "$top/run/http:"
ln -sfn / "$top/run/C:"
ln -sfn "$top/stubs/browser.sh" "$top/run/http:/www.author-site.example"
cd "$top/run"
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a mono "$exe" "$@"
fi
exec mono "$exe" "$@"
