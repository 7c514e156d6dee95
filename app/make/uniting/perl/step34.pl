# Stand-in for step 34 of the product's Perl site builder: the product data the shop pages read, the
# site's products, their categories, groups and optional items (cgi-bin/data).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

dump_tables(qw(DT_ITEM DT_ITEM_CATEGORY DT_ITEM_GROUP DT_ITEM_FREE DT_PARTS_ITEM DT_PARTS_ITEM_INQUIRY));
