#!/bin/bash
# Builds Zalrodex, the program (RenleBex/bin/Release/net48/EdysScanner.exe) and the tests;
# "bash build.sh test" also runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
mkdir -p stubs/telrotrac/bin
gcc -shared -fPIC -O2 -o stubs/telrotrac/bin/libtelrotrac.so stubs/telrotrac/telrotrac.c \
  $(pkg-config --cflags --libs tesseract lept)
mkdir -p stubs/gdi32/bin
gcc -shared -fPIC -O2 -o stubs/gdi32/bin/libgdi32.so stubs/gdi32/gdi32.c \
  $(pkg-config --cflags --libs fontconfig) -l:libgdiplus.so.0
dotnet build Tests/Tests.csproj -c Release -nologo -v q
dotnet build Zalrodex/Example/Example.csproj -c Release -nologo -v q
if [ "$1" = "test" ]; then
  packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
  MONO_IOMAP=all timeout 1200 xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    Tests/bin/Release/net48/Tests.dll -noshadow -parallel none
fi
