#!/bin/sh
# Stand-in update package served by stubs/update-server. The program starts it once downloaded;
# it installs nothing and leaves a note beside itself.
echo "PDF Converter update package started $(date)" >> "$(dirname "$0")/update-started.txt"
