#!/usr/bin/env bash
# Stand-in for the Daisy program's installer: copies its two product workbooks to where the
# add-in reads them, Environment.GetFolderPath(CommonApplicationData) + @"\Graitec Ltd\Daisy\".
# Under Mono on Linux CommonApplicationData is /usr/share, and MONO_IOMAP=all turns the
# backslashes into folders: /usr/share/Graitec Ltd/Daisy/.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
dest="/usr/share/Graitec Ltd/Daisy"
mkdir -p "$dest"
cp "$here/DaisyProductData.xlsx" "$here/DaisyInputOptions.xlsx" "$dest/"
