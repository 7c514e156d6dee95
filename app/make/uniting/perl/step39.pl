# Stand-in for step 39 of the product's Perl site builder: the site's settings, cgi-bin/config_data.cgi,
# with the version of the site-making data (DT_VERSION ORDER_ID 1), which a download checks, and the
# layout pattern (DT_LAYOUT); and the site information (DT_SITE).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

my ($v) = rows("SELECT MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION FROM DT_VERSION WHERE ORDER_ID = 1");
my ($l) = rows("SELECT LAYOUT_PATTERN_ID FROM DT_LAYOUT WHERE SITE_ID = \@site");
write_file('cgi-bin/config_data.cgi', "#!/usr/bin/perl\n"
    . "\$VERSION = '$v->[0].$v->[1].$v->[2]';\n"
    . "\$LAYOUT_PATTERN_ID = '" . ($l ? $l->[0] : '') . "';\n"
    . "print \"Content-Type: text/plain\\n\\n\$VERSION\\n\" if \$ENV{GATEWAY_INTERFACE};\n1;\n");
dump_tables(qw(DT_SITE));
