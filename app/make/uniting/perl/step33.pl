# Stand-in for step 33 of the product's Perl site builder: the footer of the pages (inc/footer.inc) from
# the footer area (DT_LAYOUT_FOOTER: text, or free HTML when SET_MODE is 1).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

my ($f) = rows("SELECT SET_MODE, FOOTER_TEXT, FREE_SET_CONTENT FROM DT_LAYOUT_FOOTER WHERE SITE_ID = \@site");
write_file('inc/footer.inc', '<div id="footer">' . (!$f ? '' : $f->[0] eq '1' ? $f->[2] : html($f->[1])) . "</div>\n");
dump_tables(qw(DT_LAYOUT_FOOTER));
