#!/bin/sh
# Launcher of the Explorer stand-in (Explorer.cs), copied by the build as Explorer.exe beside
# the program, as stubs/WordPad's launcher is.
exec mono "$(dirname "$0")/ExplorerStandIn.exe" "$@"
